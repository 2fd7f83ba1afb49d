using UnityEngine;
using UnityEngine.UI;

public class CurrencyView : MonoBehaviour
{
  public Text currencyText;
  public int currencyAmount;

  private void Start()
  {
    UpdateCurrencyAnount();
  }

  public void UpdateCurrencyAnount()
  {
    currencyText.text = currencyAmount.ToString();
  }
}
