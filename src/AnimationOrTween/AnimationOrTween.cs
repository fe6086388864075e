namespace AnimationOrTween
{
	/// <summary>
	/// Whether the tween will play in reverse next time it's triggered.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Values are signs: -1 backward, 1 forward, 0 picks from current state.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// Which condition will cause the target to be disabled after the animation is over.
	/// </summary>

	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// Which condition will cause the target to be enabled before the animation.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}

	/// <summary>
	/// Interaction event on which the animation can be initiated.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// Ordinal values follow declaration order, so new members go at the end to keep stored
		/// values valid.
		/// </summary>
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
}
