/*
 * Drives the settings panel. It finds the music, sound and notification "off" indicator objects by
 * scene path, shows or hides them according to values stored in the DataManger singleton, and
 * flips those values when their buttons are pressed. init must run before getIn or pressButton,
 * because both end in refresh, which uses the fields init fills. Every press, whether or not a
 * case handles it, is followed by refresh so the indicators match the stored state.
 */
using jalriNor.Unity;
using UnityEngine;

public class SettingUIManger : UIMangerBase
{



    public GameObject music_switch;

    public GameObject noti_switch;

    public GameObject sound_switch;

    UILabel qa_text;



    public override void init()
    {

        // Each field holds the "_off" child, so an active object means that setting is currently
        // off.
        music_switch = GameObject.Find("UI Root/Camera/Anchor/settingpanel/setting_music/setting_music/setting_music_off");
        noti_switch = GameObject.Find("UI Root/Camera/Anchor/settingpanel/setting_music/setting_notification/setting_notification_off");
        sound_switch = GameObject.Find("UI Root/Camera/Anchor/settingpanel/setting_music/setting_sound/setting_sound_off");
        qa_text = GameObject.Find("UI Root/Camera/Anchor/settingpanel/setting_qa_txt").GetComponent<UILabel>();

    }

    public override void getIn()
    {
        refresh();
    }

    void refresh()
    {
        // A stored 0 means off: the off indicator is shown for 0 and hidden for any other value,
        // including 1.
        music_switch.SetActiveRecursively(jalriNor.Unity.SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.musicSwitch) == 0);
        sound_switch.SetActiveRecursively(jalriNor.Unity.SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.soundSwitch) == 0);
        noti_switch.SetActiveRecursively(jalriNor.Unity.SingletonScript<DataManger>.Instance.GetNotifiction() == 0);
    }

    public override void getOut()
    {

    }

    public override void pressButton(string button_name)
    {
        switch (button_name)
        {
            case "setting_music":

                int music_switch_b = jalriNor.Unity.SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.musicSwitch);

                // Only 1 counts as on, so a stored 1 becomes 0 and anything else, such as 0 or an
                // unexpected 2, becomes 1.
                music_switch_b = music_switch_b == 1 ? 0 : 1;

                jalriNor.Unity.SingletonScript<DataManger>.Instance.setInt(DataManger.DataType.musicSwitch, music_switch_b);

                if (music_switch_b == 1)
                {

                    jalriNor.Unity.SingletonScript<SoundManager>.Instance.StartBGM("main");
                }
                else
                {
                    jalriNor.Unity.SingletonScript<SoundManager>.Instance.StopBGM();
                }


                break;
            case "setting_notification":

                jalriNor.Unity.SingletonScript<DataManger>.Instance.NotificationSwitch();

                break;
            case "setting_sound":

                int sound_switch_b = jalriNor.Unity.SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.soundSwitch);

                sound_switch_b = sound_switch_b == 1 ? 0 : 1;

                // Unlike music, nothing is called on SoundManager here; only the stored value
                // changes.
                jalriNor.Unity.SingletonScript<DataManger>.Instance.setInt(DataManger.DataType.soundSwitch, sound_switch_b);

                break;
            case "setting_qa_txt":
                break;

        }
        refresh();
    }
}
