/*
 * Cycles through colors, writing each into wallColor: with three colours the index goes 1, 2, 0,
 * 1.
 */
using UnityEngine;

public class ColorPaletteManager : MonoBehaviour
{
  public Color[] colors;
  public GameDynamicDetailInformation gameDynamicDetailInformation;
  private int colorIndex;

  public void ChangeTheColor()
  {
    colorIndex = (colorIndex + 1) % colors.Length;
    gameDynamicDetailInformation.wallColor = colors[colorIndex];
  }
}
