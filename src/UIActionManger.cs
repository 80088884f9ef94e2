using System.Collections;
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Unity.GameObjects;

/// <summary>
/// The short animations of the UI: coins flying to the gold icon, the "+gold" pop-ups, the stars of
/// a won level, the change of a reward already owned into gold, and the passing hints.
/// </summary>
public class UIActionManger : SingletonScript<UIActionManger>
{
    public const float HINT_TIME = 1.5f;
    public const float STAR_TIME = 0.3f;

    /// <summary>
    /// A coin of the prefab flies from pos to target, then goes.
    /// </summary>
    public void ShowAddGoldAction(GameObject goldPrefab, Vector3 pos, Vector3 target, int count)
    {
        GameObject gold = Object.Instantiate(goldPrefab, pos, Quaternion.identity) as GameObject;
        UIActionEnd end = gold.GetComponentOrNew<UIActionEnd>();
        gold.GetComponentOrNew<TweenPosition>().onFinished = end.ActionEnd;
        end.setMoveToAction(target);
        end.ActionEnd();
        gold.DestroyDelay(HINT_TIME);
    }

    /// <summary>
    /// Shows the "+gold" label and replays its tweens.
    /// </summary>
    public void ShowAddManyGoldAction(GameObject addGold)
    {
        addGold.SetActiveRecursively(true);
        foreach (UITweener tween in addGold.GetComponentsInChildren<UITweener>())
        {
            tween.ResetToBeginning();
            tween.enabled = true;
        }
    }

    public void ShowTrickFullAction(GameObject promptText)
    {
        StartCoroutine(ShowFor(promptText, HINT_TIME));
    }

    public void showPressLonger()
    {
        GameUIManger game = SingletonScript<AllUIManger>.Instance.GetUIManger<GameUIManger>(DoodleGameUIManager.STATE_GAME);
        game.showOrHidePressLonger(true);
        SingletonScript<Handler>.Instance.HandleDelay(delegate { game.showOrHidePressLonger(false); }, HINT_TIME);
    }

    /// <summary>
    /// The reward screen first shows the item already owned; after a moment it becomes the gold
    /// given for it, with the "had" note. Closing waits for the change.
    /// </summary>
    public void StartRewardChangeAction(RewardUIManger reward)
    {
        StartCoroutine(RewardChange(reward));
    }

    /// <summary>
    /// The stars won come in one by one, then the first-clear badge; the reward label ends on the
    /// whole reward.
    /// </summary>
    public void StartStarSAction(GameObject star1, GameObject star2, GameObject star3, GameObject firstClear, int star, bool isFirst, GameObject addGold, UILabel rewardLabel, int reward, int baseReward)
    {
        StartCoroutine(Stars(new GameObject[] { star1, star2, star3 }, firstClear, star, isFirst, rewardLabel, reward, baseReward));
    }

    private IEnumerator ShowFor(GameObject go, float time)
    {
        go.SetActiveRecursively(true);
        yield return new WaitForSeconds(time);
        go.SetActiveRecursively(false);
    }

    private IEnumerator RewardChange(RewardUIManger reward)
    {
        reward.isInAction = true;
        yield return new WaitForSeconds(HINT_TIME);
        reward.icon.spriteName = RewardUIManger.icon_name;
        reward.count_text.text = RewardUIManger.count < 10 ? " " + RewardUIManger.count : "" + RewardUIManger.count;
        reward.had_text.SetActiveRecursively(true);
        reward.isInAction = false;
    }

    private IEnumerator Stars(GameObject[] stars, GameObject firstClear, int star, bool isFirst, UILabel rewardLabel, int reward, int baseReward)
    {
        rewardLabel.text = "+" + baseReward;
        firstClear.SetActiveRecursively(false);
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].SetActiveRecursively(false);
        }
        for (int i = 0; i < star && i < stars.Length; i++)
        {
            yield return new WaitForSeconds(STAR_TIME);
            stars[i].SetActiveRecursively(true);
        }
        // The badge comes a beat after the last star, after the screen's own write of the
        // reward (1 s).
        yield return new WaitForSeconds(STAR_TIME);
        firstClear.SetActiveRecursively(isFirst);
        rewardLabel.text = "+" + reward;
    }
}
