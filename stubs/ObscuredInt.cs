// Replacement for Anti-Cheat Toolkit's ObscuredInt: holds the plain value.
namespace CodeStage.AntiCheat.ObscuredTypes;

public struct ObscuredInt
{
  private int value;

  public static implicit operator ObscuredInt(int value) => new ObscuredInt { value = value };

  public static implicit operator int(ObscuredInt obscured) => obscured.value;

  public override string ToString() => value.ToString();
}
