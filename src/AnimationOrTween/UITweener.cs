namespace AnimationOrTween
{
    /// <summary>
    /// Tween direction determines how the values are interpolated.
    /// </summary>

    public enum Direction { Reverse = -1, Toggle = 0, Forward = 1, }

    /// <summary>
    /// This enum is used in order to affect how the molecule determines the state of the checkbox.
    /// </summary>

    public enum EnableCondition
    {
        /// <summary>
        /// Do nothing if the tween is playing in the forward direction.
        /// </summary>

        DoNothing = 0,

        /// <summary>
        /// If the tween is playing, then it will enable the target.
        /// </summary>

        EnableThenPlay,
    }

    /// <summary>
    /// This enum is used in order to affect how the molecule resets the state of the objects involved before playing the animation.
    /// </summary>

    public enum DisableCondition
    {
        /// <summary>
        /// Disable the trigger after the tween has finished playing in reverse.
        /// </summary>

        DisableAfterReverse = -1,

        /// <summary>
        /// Do not automatically disable the molecule.
        /// </summary>

        DoNotDisable = 0,

        /// <summary>
        /// Disable the molecule after the animation has finished playing in the forward direction.
        /// </summary>

        DisableAfterForward = 1,
    }

    /// <summary>
    /// This enum is used in order to specified when this animation should play.
    /// </summary>
    public enum Trigger
    {
        /// <summary>
        /// OnClick
        /// </summary>
        OnClick,

        /// <summary>
        /// OnHover
        /// </summary>
        OnHover,

        /// <summary>
        /// OnPress
        /// </summary>
        OnPress,

        /// <summary>
        /// OnHoverTrue
        /// </summary>
        OnHoverTrue,

        /// <summary>
        /// OnHoverFalse
        /// </summary>
        OnHoverFalse,

        /// <summary>
        /// OnPressTrue
        /// </summary>
        OnPressTrue,

        /// <summary>
        /// OnPressFalse
        /// </summary>
        OnPressFalse,

        /// <summary>
        /// OnActivate
        /// </summary>
        OnActivate,

        /// <summary>
        /// OnActivateTrue
        /// </summary>
        OnActivateTrue,

        /// <summary>
        /// OnActivateFalse
        /// </summary>
        OnActivateFalse,

        /// <summary>
        /// OnDoubleClick
        /// </summary>
        OnDoubleClick,

        /// <summary>
        /// OnSelect
        /// </summary>
        OnSelect,

        /// <summary>
        /// OnSelectTrue
        /// </summary>
        OnSelectTrue,

        /// <summary>
        /// OnSelectFalse
        /// </summary>
        OnSelectFalse,
    }
}
