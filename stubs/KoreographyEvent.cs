// Replacement for Koreographer's KoreographyEvent, with an int payload.
namespace SonicBloom.Koreo;

public class KoreographyEvent
{
  private readonly int intValue;

  public KoreographyEvent(int intValue) => this.intValue = intValue;

  public int GetIntValue() => intValue;
}
