/*
 * Offers a trial of player 4. Trying flags the trial, loads that player and replays; later or back
 * pops this screen and opens the result screen.
 */
using UnityEngine;
using jalriNor.Unity;


    public class ExperienceUIManger : UIMangerBase
    {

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
            base.pressButton(button_name);
            if (button_name == "speciall_try")
            {
                GameManger.Instance.isPlayerTryout = true;
                PlayerController.instance.loadPlayer(4);
                GameManger.Instance.Replay();
            }
            else if (button_name == "speciall_later" || button_name == "speciall_back_button")
            {

                DoodleGameUIManager.Instance.Last();
                DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_RESULT);
            }
        }
    }
