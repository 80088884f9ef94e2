/*
 * Store screen: in debug builds any press adds 3500 gold. Otherwise the last character of the
 * button name, a digit, is used and that digit minus one is sent as the purchase slot.
 */
using UnityEngine;
using jalriNor.Unity;

/// <summary>
/// 购买界面，
/// </summary>
public class StoreUIManger : UIMangerBase
{
    #region Handler
    public override void init()
    {
    }

    public override void getIn()
    {

    }

    public override void getOut()
    {
    }

    public override void pressButton(string button_name)
    {
        if (GameParameter.DEBUG)
        {
            //获得的金币个数
            GameManger.Instance.AddGold(3500,GameManger.ShoppingType.buy);
        }
        else
        {
            int slot = int.Parse(button_name.Substring(button_name.Length - 1));
            DoodlePlatform.Purchase(slot - 1);
        } 
    }
    #endregion
}
