/*
 * Runs a physics-driven player body, from spawning it to scoring its spins. It loads a prefab for
 * the chosen character, collects its rigidbodies and hinge joints, and switches the joints between
 * poses stored in a JSON resource. Update turns presses and releases into rotation starts and
 * stops plus pose changes. FixedUpdate recomputes the centre of the bodies, applies drag and
 * rotation forces, accumulates the spin angle and blends joint settings toward the current pose.
 * When a release's easing coroutine ends, calculateTurns converts the accumulated angle into
 * turns, score and gold. A round goes ChallengePlay, then RealPlay, and trampoline contact is
 * gated by a one-second cooldown.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using LitJson;
using jalriNor.Excel;
using jalriNor.Unity;

public class PlayerController : MonoBehaviour
{
    /// <summary>
    /// Names must match the pose keys in the bone JSON and the Animation strings of TricksInfo,
    /// since poses are looked up with ToString and tricks are converted with Enum.Parse.
    /// </summary>
    public enum ANIMATION_NAME
    {
        raise,
        crimp,
        V,
        chudi,
        hit,
        die,
        GF1,
        GF2,
        GF3,
        GF4,
        MJ1,
        MJ2,
        MJ3,
        YJ7,
        YJ2,
        YJ10,
        YJ4,
        YJ6,
        YJ13,
        YJ17,
        YJ19
    }

    /// <summary>
    /// Assigned in OnEnable, so the most recently enabled controller is the one exposed.
    /// </summary>
    public static PlayerController instance;

    private GameObject player;
    [HideInInspector]
    public GameObject hips;
    private GameObject head;
    private int currentPlayerId;
    /// <summary>
    /// needRotate is true between StartRotate and StopRotate; isNeedRotateEnd stays true while
    /// SmoothRotateEnding eases the spin down.
    /// </summary>
    private bool needRotate = false;
    private bool isNeedRotateEnd = false;
    [HideInInspector]
    public bool isInTrampoline = false;
    /// <summary>
    /// Mean world position of the collected bodies, with z taken from the hips; used as the pivot
    /// for spinning.
    /// </summary>
    private Vector3 centre = new Vector3();
    /// <summary>
    /// Either 1 or -1, taken from the sign of the hips' z angular velocity at StartRotate.
    /// </summary>
    private int rotateDirection = 1;

    private List<Rigidbody> bodys;
    private Component[] hingeJoints;


    /// <summary>
    /// Degrees applied to the hips per physics step through RotateAround; written only by the two
    /// rotation coroutines.
    /// </summary>
    private float rotateAngle;

    /// <summary>
    /// Indexed by pose name, then by joint object name, giving limitMin, limitMax, spring,
    /// springAngle, useLimits and useSpring.
    /// </summary>
    private JsonData boneAngleData;

    /// <summary>
    /// A zero vector means no previous pointer sample, so the next held frame starts with no
    /// movement.
    /// </summary>
    private Vector3 lastTouchPosition;
    public int touchMoveForce = 50;

    private bool isAnimationChange = false;
    /// <summary>
    /// changeTime / realAllChangeTime is the blend progress used in FixedUpdate.
    /// </summary>
    private float changeTime = 1;

    /// <summary>
    /// Set by pressActionButton and copied into isAnimationHadPressed on release; initAngle clears
    /// the copy once the spin has been scored.
    /// </summary>
    private bool isAnimationButtonPress = false;
    private bool isAnimationHadPressed = false;

    private bool isInTouch = false;

    public ANIMATION_NAME currentAnimationName;
    private float realAllChangeTime;

    private Vector3 firstPosition;
    private Quaternion firstRotate;

    /// <summary>
    /// Parallel to hingeJoints and filled in initJoints, so setFirstState can restore each joint's
    /// local pose.
    /// </summary>
    private Vector3[] firstPositions;
    private Quaternion[] firstRotates;

    [HideInInspector]
    public float height = 0;
    [HideInInspector]
    public float angle = 0;
    [HideInInspector]
    public float turns = 0;
    [HideInInspector]
    public float score = 0;
    [HideInInspector]
    public float jump = 0;
    [HideInInspector]
    public float action_turns = 0;
    [HideInInspector]
    public float trick_count = 0;
    [HideInInspector]
    public float Max_Depth = 0.5f;



    private ParticleSystem hitParticle;
    private bool isSpecial = false;

    private TrickGroup trickGroup;

    enum Player_State
    {
        inPlaying, inDeath, notInGame
    }
    /// <summary>
    /// Only AnimationFirst reads this state in the code here.
    /// </summary>
    private Player_State pState = Player_State.notInGame;
    public float max_rotation_speed;
    public float jump_force;
    public float die_angle;

    private RoleInfo CurrentPlayerInfo;

    public Vector3 Centre
    {
        get
        {
            return this.centre;
        }
    }

    private TricksInfo currentTrickInfo;

    /// <summary>
    /// False while trickClock runs and true once PLAYER_TRICK_TIME has elapsed.
    /// </summary>
    private bool TrickComplete;

    /// <summary>
    /// Counts releases made before a trick completed; the third one shows a hint and resets the
    /// count.
    /// </summary>
    private int trickNotCompleteCount = 0;

    private void initParticle()
    {
        GameObject hit = (Instantiate(Resources.Load("Prefab/Particle/hit")) as GameObject);
        hitParticle = hit.GetComponent<ParticleSystem>();
    }

    public void OnEnable()
    {
        instance=this;
        // The pose JSON has to be loaded before any pose change reads boneAngleData.
        initAnimationValue();
        initParticle();
    }


    public void Start()
    {
        loadCurrentPlayer();
        // Created empty; its list is filled only by init, which ChallengePlay calls in special
        // mode.
        trickGroup = new TrickGroup();
    }

    public class TrickGroup
    {
        private List<TricksInfo> activeTricks;
        public TrickGroup()
        {
            activeTricks = new List<TricksInfo>();
        }

        public void init()
        {
            // Replaces the list with the whole TricksInfo table.
            activeTricks = SingletonScript<DataManger>.Instance.getDBTable<TricksInfo>();
        }

        public TricksInfo RandomTrick()
        {
            // The integer Random.Range excludes its upper bound, so the index falls between 0 and
            // Count - 1.
            return activeTricks[UnityEngine.Random.Range(0, activeTricks.Count)];
        }
    }

    public void loadCurrentPlayer()
    {
        int currentPlayer = SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.currentCharacter);
        loadPlayer(currentPlayer);
    }

    public void loadPlayer(int playerID)
    {
        if (currentPlayerId == playerID)
            return;
        currentPlayerId = playerID;
        CurrentPlayerInfo = jalriNor.Unity.SingletonScript<DataHelper>.Instance.FindPlayer(currentPlayerId);
        // With no role data found, the previously spawned player object is left in place.
        if (CurrentPlayerInfo == null)
            return;

        if (player != null)
            Destroy(player);

        GameObject prefab = Resources.Load("Prefab/Player/player" + playerID) as GameObject;
        player = Instantiate(prefab) as GameObject;
        player.name = "player";
        hips = player.transform.FindChild("Bip001").gameObject;
        // The head is used only to place the hit particle in Die.
        head = player.transform.FindChild("Bip001/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 Head").gameObject;

        // The start position is saved before the body is parked at (100, 0, 0); delayPlay1 moves
        // it back.
        firstPosition = player.transform.position;
        firstRotate = hips.transform.rotation;

        player.transform.position = new Vector3(100, 0, 0);

        // bodys and hingeJoints must be filled before setGravity here and before any pose change.
        initBodys();
        initJoints();

        setGravity(false);

        loadProperty();
    }

    private void loadProperty()
    {
        switch (CurrentPlayerInfo.DataId)
        {
            case "RoleInfo_01":
            case "RoleInfo_04":
                // The cast makes the division use floats: CrtHei 3 and LitHei 6 give 6 + 0.5 =
                // 6.5.
                jump_force = 6 + (float)CurrentPlayerInfo.CrtHei / CurrentPlayerInfo.LitHei;
                break;
            case "RoleInfo_02":
                jump_force = 5 + (float)CurrentPlayerInfo.CrtHei / CurrentPlayerInfo.LitHei;
                break;
            case "RoleInfo_03":
                jump_force = 7 + (float)CurrentPlayerInfo.CrtHei / CurrentPlayerInfo.LitHei;
                break;
        }

        // Sixty percent of the maximum is fixed and forty percent scales with CrtRot; CrtRot at
        // half of PLAYER_MAX_ABILITY gives 0.6 + 0.2 = 0.8 of the maximum.
        max_rotation_speed = GameParameter.PLAYER_MAX_ROTATION_ANGLE * 0.6f + GameParameter.PLAYER_MAX_ROTATION_ANGLE * 0.4f * ((float)CurrentPlayerInfo.CrtRot / GameParameter.PLAYER_MAX_ABILITY);
        // CrtSta at half of PLAYER_MAX_ABILITY gives 90 - 45 = 45.
        die_angle = 90 - 90 * CurrentPlayerInfo.CrtSta / GameParameter.PLAYER_MAX_ABILITY;
    }

    public void AddExp()
    {
        if (CurrentPlayerInfo != null)
        {
            // At the maximum level no experience is added and nothing is saved.
            if (CurrentPlayerInfo.Level >= GameParameter.PLAYER_MAX_LEVEL)
                return;
            CurrentPlayerInfo.Exp++;
            if (CurrentPlayerInfo.Exp >= CurrentPlayerInfo.Needed)
            {
                // The entry at Level - 1 chooses which stat gains Range: "1" raises CrtHei, "2"
                // CrtRot, "3" CrtSta, and any other value raises none. For example, orderCol
                // "2#1#3" at Level 1 raises CrtRot.
                string[] rank = CurrentPlayerInfo.orderCol.Split('#');
                switch (rank[CurrentPlayerInfo.Level - 1])
                {
                    case "1":
                        CurrentPlayerInfo.CrtHei += CurrentPlayerInfo.Range;
                        break;
                    case "2":
                        CurrentPlayerInfo.CrtRot += CurrentPlayerInfo.Range;
                        break;
                    case "3": CurrentPlayerInfo.CrtSta += CurrentPlayerInfo.Range;
                        break;
                }
                CurrentPlayerInfo.Level++;
                if (CurrentPlayerInfo.Level == GameParameter.PLAYER_MAX_LEVEL)
                {
                    // Reaching the maximum level pins Exp at Needed instead of resetting it to 0.
                    CurrentPlayerInfo.Exp = CurrentPlayerInfo.Needed;
                    SingletonScript<TaskStatistics>.Instance.AddValueImmediately(TaskStatistics.ITEM.LevelMax, 1);
                }
                else
                    CurrentPlayerInfo.Exp = 0;

                // loadProperty is not called here, so jump_force, max_rotation_speed and die_angle
                // keep their earlier values.
                GetComponent<PlayerExpTip>().showTip();
            }

            // Saved on every call below the maximum level, whether or not a level-up happened.
            SingletonScript<DataManger>.Instance.SaveDB<RoleInfo>(CurrentPlayerInfo);
        }
    }

    void Update()
    {

        if (!SingletonScript<GameManger>.Instance.IsPlaying)
            return;

        // A press starts a spin only when the body is not on the trampoline and the press did not
        // hit the UI.
        if (Input.GetMouseButtonDown(0) && !isInTrampoline && !SingletonScript<AllUIManger>.Instance.CheckHit())
        {
            StartRotate();
            if (isSpecial)
            {

                // In special mode each press picks a random trick and uses its pose; otherwise the
                // crimp pose is used.
                currentTrickInfo = trickGroup.RandomTrick();

                changeAnimation((ANIMATION_NAME)Enum.Parse(typeof(ANIMATION_NAME), currentTrickInfo.Animation));
            }
            else
            {
                changeAnimation(ANIMATION_NAME.crimp);
            }

            isInTouch = true;
        }
        if (Input.GetMouseButtonUp(0))
        {
            if (needRotate)
            {
                // The press state is kept in isAnimationHadPressed because calculateTurns reads it
                // later, when SmoothRotateEnding finishes.
                isAnimationHadPressed = isAnimationButtonPress;

                isAnimationButtonPress = false;

                // A trick is counted only if the button was held for at least PLAYER_TRICK_TIME,
                // as tracked by trickClock.
                if (isAnimationHadPressed && TrickComplete)
                {
                    trick_count++;
                }
                if (isAnimationHadPressed && !TrickComplete)
                {
                    trickNotCompleteCount++;
                    if (trickNotCompleteCount > 2)
                    {
                        SingletonScript<UIActionManger>.Instance.showPressLonger();
                        trickNotCompleteCount = 0;
                    }
                }

                if (isAnimationHadPressed && TrickComplete)
                {
                    SingletonScript<TaskStatistics>.Instance.AddValueImmediately(TaskStatistics.ITEM.Clown, 1);
                }

                isInTouch = false;

                // StopRotate starts the easing coroutine, which scores the spin when it ends.
                StopRotate();
                changeAnimation(ANIMATION_NAME.raise);
            }
        }
    }



    /// <summary>
    /// Vector3.Angle returns 0 to 180; the sign of right.x spreads this over 0 to 360. With right
    /// pointing down the result is 0; with right along -x it is 90; with right along +x it is 360 -
    /// 90 = 270.
    /// </summary>
    private float getPlayerAngle()
    {
        float value = Vector3.Angle(hips.transform.right, Vector3.down);
        return hips.transform.right.x < 0 ? value : 360 - value;
    }

    private float lastPosY = 0;
    /// <summary>
    /// Averages all body positions and keeps the hips' z. A rise of the centre is added to height,
    /// for example lastPosY 2.0 and centre.y 2.3 add 0.3, and a rise while on the trampoline
    /// triggers the jump impulse. A lastPosY of exactly 0 skips the height step.
    /// </summary>
    private void refreshCentre()
    {
        lastPosY = centre.y;
        centre.Set(0, 0, 0);
        foreach (Rigidbody rigid in bodys)
        {
            centre += rigid.gameObject.transform.position;
        }
        centre /= bodys.Count;

        centre.z = hips.transform.position.z;
        if (centre.y - lastPosY > 0 && lastPosY != 0)
        {
            height+= (centre.y - lastPosY);
            if (isInTrampoline)
            {
                addForce();
            }
        }
    }

    public void FixedUpdate()
    {
        if (!SingletonScript<GameManger>.Instance.IsPlaying)
            return;
        // The centre must be current before the rotation below pivots around it.
        refreshCentre();



        if (needRotate)
        {

            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    foreach (Rigidbody rigid in bodys)
                    {
                        // The 480 / Screen.width factor scales touch deltas by screen width: a
                        // 10-pixel move on a 960-pixel screen counts as 5.
                        rigid.AddForce(Input.GetTouch(0).deltaPosition.x * touchMoveForce * Time.deltaTime * 480 / Screen.width, 0, 0);
                    }
                }
            }
            if (Input.GetMouseButton(0))
            {

                // On the first held frame the previous sample is set to the current position, so
                // the delta below is zero.
                if (lastTouchPosition.magnitude == 0)
                {
                    lastTouchPosition = Input.mousePosition;
                }

                // After the subtraction, the negated x is the pointer's horizontal movement since
                // the last frame in pixels, and it pushes every body along x.
                lastTouchPosition -= Input.mousePosition;
                foreach (Rigidbody rigid in bodys)
                {
                    rigid.AddForce(-lastTouchPosition.x * touchMoveForce * Time.deltaTime, 0, 0);
                }

                lastTouchPosition = Input.mousePosition;
            }
            else
                lastTouchPosition.Set(0, 0, 0);




            if (!isInTrampoline)
            {
                // The hips turn about the world z axis through the centre by rotateAngle degrees
                // each physics step.
                hips.transform.RotateAround(centre, new Vector3(0, 0, 1), rotateAngle);
            }
            

            calculateAngle();
        }

        // After release, rotation continues with the decaying rotateAngle written by
        // SmoothRotateEnding.
        if (isNeedRotateEnd && !isInTrampoline)
        {
            hips.transform.RotateAround(centre, new Vector3(0, 0, 1), rotateAngle);
        }

        if (!needRotate)
        {
            if (!isInTrampoline)
            {
                // This local hides the angle field, so the accumulated spin is not changed here.
                float angle = getPlayerAngle();
                // Torque is applied only when the angle is inside (0, 30) or (330, 360). Its
                // factor grows toward the 0/360 edge: an angle of 10 gives (30 - 10) / 10 = 2, and
                // an angle of 350 gives (350 - 330) / 10 = 2.
                if (angle > 0 && angle < 30)
                {
                    hips.rigidbody.AddTorque(Vector3.forward * 5E+14F * ((30 - angle) / 10f) * max_rotation_speed, ForceMode.Acceleration);
                }
                if (angle < 360 && angle > 330)
                {
                    hips.rigidbody.AddTorque(Vector3.forward * -5E+14F * ((angle - 330) / 10f) * max_rotation_speed, ForceMode.Acceleration);
                }
            }
        }

        if (isAnimationChange)
        {
            // Each step lerps the current joint values toward the pose targets by changeTime /
            // realAllChangeTime. Because the start point is the already-moved value, the approach
            // speeds up, and blending stops once the ratio reaches 1.
            changeTime += Time.deltaTime;
            if (changeTime >= realAllChangeTime)
            {
                isAnimationChange = false;
            }
            else
            {

                // Joints whose object names are absent from this pose keep their current settings.
                JsonData value = boneAngleData[currentAnimationName.ToString()];
                foreach (Component com in hingeJoints)
                {
                    if (!value.Keys.Contains(com.gameObject.name))
                        continue;
                    HingeJoint hJoint = com as HingeJoint;
                    JointLimits limit = hJoint.limits;

                    limit.min = Mathf.Lerp(limit.min, (float)((double)value[com.gameObject.name]["limitMin"]), changeTime / realAllChangeTime);
                    limit.max = Mathf.Lerp(limit.max, (float)((double)value[com.gameObject.name]["limitMax"]), changeTime / realAllChangeTime);
                    hJoint.limits = limit;

                    JointSpring spring = hJoint.spring;
                    spring.spring = Mathf.Lerp(spring.spring, (float)((double)value[com.gameObject.name]["spring"]), changeTime / realAllChangeTime);
                    spring.targetPosition = Mathf.Lerp(spring.targetPosition, (float)((double)value[com.gameObject.name]["springAngle"]), changeTime / realAllChangeTime);
                    hJoint.spring = spring;
                }

            }
        }

        if (isInTrampoline)
        {
            // VelocityChange ignores mass, so each body gains 30 * deltaTime upward speed per step
            // while on the trampoline.
            addForceEveryTime();
        }


        if (!Input.GetMouseButton(0))
            lastTouchPosition.Set(0, 0, 0);
    }

    private float lastAngle = 0;
    /// <summary>
    /// A jump of 300 degrees or more is taken as crossing the 0/360 seam and adds nothing. For
    /// example, going from 355 to 5 gives -350, so that step is skipped.
    /// </summary>
    private void calculateAngle()
    {
        float nextAngle = getPlayerAngle();
        if (Mathf.Abs(nextAngle - lastAngle) < 300)
        {
            angle += nextAngle - lastAngle;
        }
        lastAngle = nextAngle;

    }

    /// <summary>
    /// Returning early in the tutorial or outside play skips initAngle, so the accumulated angle
    /// carries over.
    /// </summary>
    private void calculateTurns()
    {

        if (SingletonScript<AllUIManger>.Instance.IsInTutorial)
        {
            return;
        }

        if (!SingletonScript<GameManger>.Instance.IsPlaying)
            return;

        angle = Mathf.Abs(angle);

        // 200 accumulated degrees is the unit of one turn here, not 360; smaller spins score
        // nothing.
        if (angle > 200)
        {

            float oneTurn = getTurn();
            float realScoreForTurns = 0;
            if (isAnimationHadPressed)
            {
                // A held trick multiplies the normal score by TrickTimes, or by 2 when no trick
                // info is set. Gold is truncated to int. Example: oneTurn 1.5 with Value 3 gives 4.
                realScoreForTurns = oneTurn * SingletonScript<GameManger>.Instance.SCROE_FOR_NORMAL * (currentTrickInfo == null ? 2f : currentTrickInfo.TrickTimes) * SingletonScript<GameManger>.Instance.SCROE_FOR_EVERY_TURN;
                int gold = (int)(currentTrickInfo == null ? 2f * oneTurn : currentTrickInfo.Value * oneTurn);
                SingletonScript<GameManger>.Instance.GetCurrentGameModel().AddGold(gold);
            }
            else
            {
                realScoreForTurns = oneTurn * SingletonScript<GameManger>.Instance.SCROE_FOR_NORMAL * SingletonScript<GameManger>.Instance.SCROE_FOR_EVERY_TURN;
            }

            turns += oneTurn;
            // Score adds the truncated value, the same integer that is shown on screen.
            score += (int)realScoreForTurns;


            SingletonScript<TaskStatistics>.Instance.AddValue(TaskStatistics.ITEM.FlipMaster, 1);

            showOrHideFlips(true, (int)realScoreForTurns, oneTurn);
            if (isAnimationHadPressed)
            {
                action_turns += oneTurn;
            }
        }

        // initAngle also clears isAnimationHadPressed, so the next spin starts unpressed.
        initAngle();
    }

    /// <summary>
    /// Rounds angle / 200 to a half step. A fraction between 0.4 and 0.6 becomes .5, a fraction of
    /// 0.6 or more rounds up, and anything else rounds down. So 450 gives 2.25 and then 2, 500
    /// gives 2.5, and 540 gives 2.7 and then 3.
    /// </summary>
    private float getTurn()
    {
        float turn = angle / 200;
        float fraction = turn - (int)turn;
        if (fraction > 0.4f && fraction < 0.6f)
        {
            turn = (int)turn + 0.5f;
        }
        else if (fraction >= 0.6f)
        {
            turn = (int)turn + 1f;
        }
        else
        {
            turn = (int)turn;
        }
        return turn;
    }

    private void initAngle()
    {
        lastAngle = getPlayerAngle();
        angle = 0;
        isAnimationHadPressed = false;
    }


    /// <summary>
    /// Coroutines are started and stopped by name, so StopCoroutine can halt the easing before the
    /// ramp begins and the two do not both write rotateAngle.
    /// </summary>
    public void StartRotate()
    {
        initAngle();
        needRotate = true;
        rotateAngle = 0;
        // A z angular velocity of zero counts as positive, giving a direction of 1.
        rotateDirection = hips.GetComponent<Rigidbody>().angularVelocity.z < 0 ? -1 : 1;

        StopCoroutine("SmoothRotateEnding");
        isNeedRotateEnd = false;
        StartCoroutine("SmoothRotate");
    }

    private void StopRotate()
    {
        needRotate = false;

        StopCoroutine("SmoothRotate");
        isNeedRotateEnd = true;
        StartCoroutine("SmoothRotateEnding");
    }


    delegate void AnimationEnd();

    /// <summary>
    /// Switches pose in two frames. changeAnimationBefore first turns off every joint's limits and
    /// springs; the next frame, the flags come from the JSON and FixedUpdate blends values over
    /// PLAYER_ANI_CHANGE_TIME.
    /// </summary>
    private void changeAnimation(ANIMATION_NAME name)
    {
        StartCoroutine(changeAnimationBefore(new AnimationEnd(() =>
        {
            JsonData value = boneAngleData[name.ToString()];
            foreach (Component com in hingeJoints)
            {
                if (!value.Keys.Contains(com.gameObject.name))
                    continue;

                HingeJoint hJoint = com as HingeJoint;
                hJoint.useLimits = (int)(value[com.gameObject.name]["useLimits"]) == 1;
                hJoint.useSpring = (int)(value[com.gameObject.name]["useSpring"]) == 1;
            }
            currentAnimationName = name;

            isAnimationChange = true;
            changeTime = 0;
            realAllChangeTime = GameParameter.PLAYER_ANI_CHANGE_TIME;
        })));
    }

    /// <summary>
    /// Same as changeAnimation, but the blend lasts only 0.2 of PLAYER_ANI_CHANGE_TIME.
    /// </summary>
    private void changeAnimationForTrampoline(ANIMATION_NAME name)
    {
        StartCoroutine(changeAnimationBefore(new AnimationEnd(() =>
        {
            JsonData value = boneAngleData[name.ToString()];
            foreach (Component com in hingeJoints)
            {
                if (!value.Keys.Contains(com.gameObject.name))
                    continue;

                HingeJoint hJoint = com as HingeJoint;
                hJoint.useLimits = (int)(value[com.gameObject.name]["useLimits"]) == 1;
                hJoint.useSpring = (int)(value[com.gameObject.name]["useSpring"]) == 1;
            }
            currentAnimationName = name;

            isAnimationChange = true;
            changeTime = 0;
            realAllChangeTime = GameParameter.PLAYER_ANI_CHANGE_TIME * 0.2f;
        })));
    }

    /// <summary>
    /// Writes the pose's limits and springs directly with no blend. isAnimationChange is left
    /// untouched, so a blend already running continues toward this new pose.
    /// </summary>
    private void changeAnimationImmediate(ANIMATION_NAME name)
    {
        StartCoroutine(changeAnimationBefore(new AnimationEnd(() =>
        {
            JsonData value = boneAngleData[name.ToString()];
            foreach (Component com in hingeJoints)
            {
                if (!value.Keys.Contains(com.gameObject.name))
                    continue;

                HingeJoint hJoint = com as HingeJoint;
                JointLimits limit = hJoint.limits;
                limit.min = (float)((double)value[com.gameObject.name]["limitMin"]);
                limit.max = (float)((double)value[com.gameObject.name]["limitMax"]);
                hJoint.limits = limit;
                JointSpring spring = hJoint.spring;
                spring.spring = (float)((double)value[com.gameObject.name]["spring"]);
                spring.targetPosition = (float)((double)value[com.gameObject.name]["springAngle"]);
                hJoint.spring = spring;
                hJoint.useLimits = (int)(value[com.gameObject.name]["useLimits"]) == 1;
                hJoint.useSpring = (int)(value[com.gameObject.name]["useSpring"]) == 1;
            }
            currentAnimationName = name;
        })));
    }


    /// <summary>
    /// The callback runs one frame after the limits and springs are turned off; a null callback
    /// only leaves them off.
    /// </summary>
    private IEnumerator changeAnimationBefore(AnimationEnd end)
    {
        foreach (Component com in hingeJoints)
        {
            HingeJoint hJoint = com as HingeJoint;
            hJoint.useLimits = false;
            hJoint.useSpring = false;
        }
        yield return null;

        if (end != null)
            end();
    }

    /// <summary>
    /// Ramps rotateAngle linearly from 0 toward max_rotation_speed over PLAYER_TO_MAX_ANGLE_TIME,
    /// halfway giving 0.5 of it, and to 60% of that while a trick button is held. After the loop,
    /// the last value stays until StopRotate.
    /// </summary>
    IEnumerator SmoothRotate()
    {
        float time = GameParameter.PLAYER_TO_MAX_ANGLE_TIME;
        while (time > 0)
        {
            if (isAnimationButtonPress)
            {
                rotateAngle = rotateDirection * ((GameParameter.PLAYER_TO_MAX_ANGLE_TIME - time) / GameParameter.PLAYER_TO_MAX_ANGLE_TIME) * max_rotation_speed * 0.6f;
            }
            else
            {
                rotateAngle = rotateDirection * ((GameParameter.PLAYER_TO_MAX_ANGLE_TIME - time) / GameParameter.PLAYER_TO_MAX_ANGLE_TIME) * max_rotation_speed;
            }
            time -= Time.deltaTime;
            yield return null;
        }
        yield return null;
    }

    /// <summary>
    /// Starts at two thirds of the ramp time, so the first value is two thirds of the current speed
    /// (9 becomes 6), then decays to 0. It stops early once the angle is within 10 degrees of
    /// 0/360, and calculateTurns runs exactly once on either path.
    /// </summary>
    IEnumerator SmoothRotateEnding()
    {
        float time = GameParameter.PLAYER_TO_MAX_ANGLE_TIME / 1.5f;
        float currentMaxAngleSpeed = Mathf.Abs(rotateAngle);
        while (time > 0)
        {
            rotateAngle = rotateDirection * ((time) / GameParameter.PLAYER_TO_MAX_ANGLE_TIME) * currentMaxAngleSpeed;
            time -= Time.deltaTime;
            if (getPlayerAngle() < 10f || getPlayerAngle() > 350f)
            {
                isNeedRotateEnd = false;
                calculateTurns();
                yield break;
            }
            yield return null;
        }
        isNeedRotateEnd = false;
        calculateTurns();
        yield return null;
    }

    private void initAnimationValue()
    {
        try
        {
            TextAsset asset = Resources.Load("BonesAngleNew") as TextAsset;
            // If this load fails, the error is only logged and boneAngleData stays unset.
            boneAngleData = JsonMapper.ToObject(asset.text);
        }
        catch (Exception e)
        {
            Debug.LogError("数据初始化出错" + e.Message);
        }
    }

    //初始化刚体成员
    private void initBodys()
    {
        bodys = new List<Rigidbody>();
        Component[] coms = player.GetComponentsInChildren(typeof(Rigidbody));
        if (coms != null && coms.Length > 0)
        {
            foreach (Component com in coms)
            {
                // The rigidbody on the root object, named "player" in loadPlayer, is left out of
                // bodys.
                if (com.gameObject.name != player.name)
                    bodys.Add(com as Rigidbody);
            }
        }
    }

    //初始化Joint成员
    private void initJoints()
    {
        // Joints on Bone001 are dropped from the list, which is rebuilt one element shorter, so
        // pose changes and setFirstState never touch them.
        hingeJoints = player.GetComponentsInChildren<HingeJoint>();


        bool hasBone = false;
        for (int i = 0; i < hingeJoints.Length; i++)
        {
            if (hingeJoints[i].gameObject.name == "Bone001")
            {
                hasBone = true;
            }
        }


        if (hasBone)
        {
            Component[] newjoints = new Component[hingeJoints.Length - 1];
            int count = 0;
            for (int i = 0; i < hingeJoints.Length; i++)
            {
                if (hingeJoints[i].gameObject.name != "Bone001")
                {
                    newjoints[count] = hingeJoints[i];
                    count++;
                }
            }
            hingeJoints = newjoints;
        }
        // Local poses are saved here for setFirstState to restore at each new round.
        firstPositions = new Vector3[hingeJoints.Length];
        firstRotates = new Quaternion[hingeJoints.Length];
        for (int i = 0; i < hingeJoints.Length; i++)
        {
            firstPositions[i] = hingeJoints[i].transform.localPosition;
            firstRotates[i] = hingeJoints[i].transform.localRotation;
        }
    }

    private void setFirstState()
    {
        // Relies on firstPositions being index-aligned with hingeJoints, as initJoints builds
        // them.
        for (int i = 0; i < firstPositions.Length; i++)
        {
            hingeJoints[i].transform.localPosition = firstPositions[i];
            hingeJoints[i].transform.localRotation = firstRotates[i];
        }
    }

    private void setGravity(bool newValue)
    {
        foreach (Rigidbody body in bodys)
        {
            body.useGravity = newValue;
        }
    }

    private void setkinematic(bool newValue)
    {
        foreach (Rigidbody body in bodys)
        {
            body.isKinematic = newValue;
        }
    }

    /// <summary>
    /// Cleared for one second by clock after each jump, which blocks both inTrampoline and
    /// addForce.
    /// </summary>
    private bool canJumpUp = true;
    /// <summary>
    /// Called from refreshCentre when the centre rises on the trampoline. It gives each body an
    /// upward jump_force impulse, leaves the trampoline state and counts a jump. If no touch is
    /// active, it switches to the held trick's pose or quickly to raise.
    /// </summary>
    public void addForce()
    {
        if (!SingletonScript<GameManger>.Instance.IsPlaying)
            return;
        if (canJumpUp)
        {
            foreach (Rigidbody body in bodys)
            {
                body.AddForce(new Vector3(0, jump_force, 0), ForceMode.Impulse);
            }
            StartCoroutine(clock());
            isInTrampoline = false;
            jump++;
            if (!isInTouch)
            {
                if (isAnimationButtonPress && currentTrickInfo != null)
                {
                    ANIMATION_NAME name = (ANIMATION_NAME)Enum.Parse(typeof(ANIMATION_NAME), currentTrickInfo.Animation);
                    changeAnimation(name);
                }
                else
                {
                    changeAnimationForTrampoline(ANIMATION_NAME.raise);
                }
            }

            BodyTrigger.InTriggerCount = 0;
        }
    }


    public void addForceEveryTime()
    {
        foreach (Rigidbody body in bodys)
        {
            body.AddForce(new Vector3(0, 30f * Time.deltaTime, 0), ForceMode.VelocityChange);
        }
    }

    /// <summary>
    /// Time.deltaTime scales with timeScale, so Pause stretches this cooldown.
    /// </summary>
    private IEnumerator clock()
    {
        canJumpUp = false;
        float time = 1;
        while (time > 0)
        {
            time -= Time.deltaTime;
            yield return null;
        }
        canJumpUp = true;
    }

    public void inTrampoline()
    {

        // Repeat calls while already on the trampoline or during the cooldown change nothing.
        if (canJumpUp && !isInTrampoline)
        {
            isInTrampoline = true;
            BodyTrigger.InTriggerCount = 0;
        }
    }

    /// <summary>
    /// Picks a landing pose from the hips angle: between 250 and 290 gives V, within 20 of 0/360
    /// gives chudi, and any other angle gives hit. Only while playing, not touching, and after the
    /// cooldown.
    /// </summary>
    public void AnimationFirst()
    {
        if (!isInTouch && canJumpUp)
        {

            if (pState == Player_State.inPlaying)
            {

                float angle = getPlayerAngle();
                if (angle < 290f && angle > 250f)
                {
                    changeAnimationForTrampoline(ANIMATION_NAME.V);
                }
                else if (angle < 20f || angle > 340f)
                {
                    changeAnimationForTrampoline(ANIMATION_NAME.chudi);
                }
                else
                {
                    changeAnimationForTrampoline(ANIMATION_NAME.hit);
                }
            }
        }
    }

    /// <summary>
    /// Resets round statistics and starts delayPlay1; physics stays kinematic until RealPlay turns
    /// gravity and dynamics on.
    /// </summary>
    public void ChallengePlay(bool isSpecial)
    {
        StartCoroutine(delayPlay1());
        height = 0;
        score = 0;
        turns = 0;
        action_turns = 0;
        jump = 0;
        trick_count = 0;
        isInTouch = false;
        this.isSpecial = isSpecial;
        if (isSpecial)
            trickGroup.init();
    }
    public void RealPlay()
    {
        pState = Player_State.inPlaying;
        setkinematic(false);
        setGravity(true);
    }
    private IEnumerator delayPlay1()
    {
        setFirstState();
        setkinematic(true);

        // Three frames pass with kinematic bodies before the pose and position are reset.
        yield return null;
        yield return null;
        yield return null;

        changeAnimationImmediate(ANIMATION_NAME.raise);
        player.transform.position = firstPosition;
        hips.transform.localPosition = Vector3.zero;
        hips.transform.localEulerAngles = Vector3.zero;
        isInTrampoline = false;
        isNeedRotateEnd = false;
        needRotate = false;
        // Sets the baseline so the first calculateAngle step does not count a jump from a stale
        // angle.
        lastAngle = getPlayerAngle();

        CameraLookAt.instance.play();
    }


    public void Stop()
    {

        // timeScale is restored because Pause may have set it to 0.
        Time.timeScale = 1;
        isInTrampoline = false;

        player.transform.position = new Vector3(100, 0, 0);
        setGravity(false);
        foreach (Rigidbody body in bodys)
        {
            body.velocity = Vector3.zero;
            body.angularVelocity = Vector3.zero;
        }
    }

    public void Pause()
    {
        setGravity(false);
        // With timeScale 0, FixedUpdate stops and Time.deltaTime is 0, so the clock and trickClock
        // coroutines stop counting down.
        Time.timeScale = 0;
    }

    public void CancelTouch()
    {
        pState = Player_State.notInGame;
        changeAnimationImmediate(ANIMATION_NAME.raise);
    }

    public void CancelTouchForTutorial()
    {
        isInTouch = false;
        StopRotate();
        changeAnimation(ANIMATION_NAME.raise);
    }

    public void Resume()
    {
        setGravity(true);
        Time.timeScale = 1;
    }

    public void Die()
    {
        pState = Player_State.inDeath;
        changeAnimationImmediate(ANIMATION_NAME.die);
        // The die pose is written directly, and any running blend is stopped so it does not pull
        // the joints back toward the previous pose.
        isAnimationChange = false;
        showOrHideHit(true);
        if (hitParticle != null)
        {
            hitParticle.gameObject.transform.position = head.transform.position;
            hitParticle.Play(false);
        }

    }

    public void Back()
    {
        Time.timeScale = 1;
        pState = Player_State.notInGame;
    }



    public void pressActionButton(TricksInfo info)
    {

        if (!SingletonScript<GameManger>.Instance.IsPlaying)
            return;

        currentTrickInfo = info;
        isAnimationButtonPress = true;
        StartRotate();
        ANIMATION_NAME name = (ANIMATION_NAME)Enum.Parse(typeof(ANIMATION_NAME), info.Animation);
        changeAnimation(name);
        // Restarting by name means each new press starts the trick timer over and sets
        // TrickComplete back to false.
        StopCoroutine("trickClock");
        StartCoroutine("trickClock");
    }

    private IEnumerator trickClock()
    {
        double time = GameParameter.PLAYER_TRICK_TIME;
        TrickComplete = false;

        while (time > 0)
        {
            time -= Time.deltaTime;
            yield return null;
        }

        TrickComplete = true;
    }

    private void showOrHideHit(bool isShow)
    {
        SingletonScript<AllUIManger>.Instance.GetUIManger<GameUIManger>(DoodleGameUIManager.STATE_GAME).showOrHideHit(isShow);
    }

    private void showOrHideFlips(bool isShow, int point, float flip)
    {
        SingletonScript<AllUIManger>.Instance.GetUIManger<GameUIManger>(DoodleGameUIManager.STATE_GAME).showOrHideFlips(isShow, point, flip);
    }
}
