/*
 * Shows currencyAmount as text at Start and whenever UpdateCurrencyAmount is called after a
 * change.
 */
using UnityEngine;
using UnityEngine.UI;

public class CurrencyView : MonoBehaviour
{
  public Text currencyText;
  public int currencyAmount;

  private void Start()
  {
    UpdateCurrencyAmount();
  }

  public void UpdateCurrencyAmount()
  {
    currencyText.text = currencyAmount.ToString();
  }
}
