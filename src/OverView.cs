/*
 * Shows a finished race. Show opens the panel with one banner, and UpdateOverInfo fills in the
 * rank, time and coins from an OverArgs.
 */
using UnityEngine;
using UnityEngine.UI;

public class OverView : ViewMono
{
    public Image imgWin, imgLose, imgTimeOver, imgRate;
    public Text txtRank, txtTime, txtCoins;
    public GameObject load;

    /// <summary>
    /// Opens the panel with one banner: time over, else win or lose.
    /// </summary>
    public void Show(bool isWin, bool isTimeOver)
    {
        gameObject.SetActive(true);
        imgWin.gameObject.SetActive(isWin && !isTimeOver);
        imgLose.gameObject.SetActive(!isWin && !isTimeOver);
        imgTimeOver.gameObject.SetActive(isTimeOver);
    }

    public void UpdateOverInfo(OverArgs oa)
    {
        txtRank.text = oa.rank.ToString();
        // Two decimals in the current culture, so 63.456 shows as 63.46.
        txtTime.text = oa.time.ToString("0.00");
        txtCoins.text = oa.coins.ToString();
    }
}
