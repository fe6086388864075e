// Plays the game through example/'s scene, frames and input, as a user does.
using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>
	/// xUnit makes a new instance for each fact, so each one starts from a freshly built level 0.
	/// </summary>
	private Scene scene=new Scene();

	private Transform Of(string name)
	{
		return scene.Find(name).transform;
	}

	private bool Shown(string name)
	{
		return scene.Find(name).activeSelf;
	}

	/// <summary>
	/// The position setter subtracts the parent's position, so a child such as background0 ends up
	/// at these world coordinates.
	/// </summary>
	private void Place(string name, float x, float y)
	{
		Of(name).position=new Vector3(x,y,0);
	}

	[Fact]
	public void TheTitleScreenRestsUntilATap()
	{
		// "1" runs Math.Round(1/0.02), that is 50 frames.
		scene.Run("1");
		Assert.Equal(2,Of("tube0").position.x);
		Assert.Equal(0,Of("bird").position.y);
		Assert.True(Shown("title") && Shown("tap"));
		Assert.False(Shown("scoreLabel"));
	}

	[Fact]
	public void AClickStartsTheRound()
	{
		scene.Run("click");
		Assert.True(Bird.gameOn);
		Assert.Equal("SCORE: 0",scene.Find("scoreLabel").GetComponent<UILabel>().text);
		Assert.True(Shown("scoreLabel") && Shown("giveYourFucks") && !Shown("tap"));
		// Tubes at x 100 are far from the bird at x -1, so Collide cannot push it.
		Place("tube0",100,0);
		Place("tube1",100,0);
		scene.Run("0.1");
		Assert.True(Of("tube0").position.x<100 && Of("background0").position.x<0 && Of("floor0").position.x<0 && Of("title").position.y>2);

		// giveYourFucks hides 3 s after the first click, not after a later one; the title stops at y 10.
		scene.Run("click");
		// Counting the first click's frame, 147 frames or 2.94 s have passed here; the next 10
		// frames cross 3 s.
		scene.Run("2.8");
		Assert.True(Shown("giveYourFucks"));
		scene.Run("0.2");
		Assert.False(Shown("giveYourFucks"));
		Assert.InRange(Of("title").position.y,10,10.1f);
	}

	[Fact]
	public void ClicksLiftTheBirdAndGravityBringsItDown()
	{
		Place("tube0",100,0);
		Place("tube1",100,0);
		scene.Run("click");
		scene.Run("click");
		scene.Run("click");
		// Two frames; three clicks together must not carry the speed past 4, the flap set in Load.
		scene.Run("0.04");
		Rigidbody2D bird=scene.Find("bird").GetComponent<Rigidbody2D>();
		Assert.InRange(bird.velocity.magnitude,0,4);
		scene.Run("0.1");
		Assert.True(Of("sprite").rotation.eulerAngles.z>0);
		float top=Of("bird").position.y;
		scene.Run("1");
		Assert.True(Of("bird").position.y<top && Of("sprite").rotation.eulerAngles.z<0);

		// At the floor the fall stops, and a click still lifts the bird.
		scene.Run("3");
		float floor=Of("bird").position.y;
		Assert.InRange(floor,-3.5f,-2.9f);
		scene.Run("click");
		scene.Run("0.1");
		Assert.True(Of("bird").position.y>floor);
	}

	[Fact]
	public void ATubePassedScoresOnceThenComesBackFromTheRight()
	{
		scene.Run("click");
		// At x -1.8 the tube is 0.8 from the bird, beyond Collide's 0.5, and y 10 keeps its pipes
		// out of the way.
		Place("tube0",-1.8f,10);
		scene.Run("0.1");
		Assert.Equal(1,Bird.score);
		scene.Run("0.56");
		Assert.Equal(1,Bird.score);
		// After 28 more frames the passed tube has come back far to the right.
		Assert.InRange(Of("tube0").position.x,5,6);
		Assert.InRange(Of("tube0").position.y,-0.5f,3);
		Place("tube0",-1.85f,0);
		scene.Run("0.1");
		Assert.Equal(2,Bird.score);
	}

	[Fact]
	public void TheSceneryWrapsAtMinusFive()
	{
		scene.Run("click");
		Place("background0",-4.99f,0);
		Place("floor1",-4.99f,-3.5f);
		scene.Run("0.02");
		Assert.InRange(Of("background0").position.x,4.9f,5);
		Assert.InRange(Of("floor1").position.x,4.9f,5);
	}

	// Scores a point with tube1, then meets tube0's pipe.
	private void Crash()
	{
		scene.Run("click");
		// The gap from the bird at (-1,0) is (-0.1,-10): |x| 0.1 is within 0.5 and |y| 10 is at
		// least 1, so the bird takes on the tube's velocity.
		Place("tube0",-0.9f,10);
		Place("tube1",-1.95f,0);
		scene.Run("0.1");
	}

	[Fact]
	public void ACrashShowsTheDeathPromptThenTheTapPrompt()
	{
		Crash();
		Assert.True(Bird.dead);
		Assert.Equal(1,Bird.score);
		Assert.True(Shown("noFucksGiven") && !Shown("giveYourFucks"));
		// Once dead, passing another tube must add nothing.
		Place("tube2",-1.85f,0);
		scene.Run("1.3");
		Assert.Equal(1,Bird.score);
		Assert.False(Shown("tap"));
		scene.Run("0.2");
		Assert.True(Shown("tap"));
	}

	[Fact]
	public void AClickRestartsOnlyOnceTheTapPromptIsShown()
	{
		Crash();
		GameObject title=scene.Find("title");
		// Load creates new objects, so an unchanged title object shows that no restart happened.
		scene.Run("1");
		scene.Run("click");
		Assert.Same(title,scene.Find("title"));
		scene.Run("1");
		scene.Run("click");
		Assert.NotSame(title,scene.Find("title"));
		Assert.True(Bird.score==0 && !Bird.dead && !Bird.gameOn);
	}

	[Fact]
	public void EscapeReloadsARoundAndQuitsFromTheTitle()
	{
		scene.Run("click");
		GameObject title=scene.Find("title");
		scene.Run("esc");
		Assert.NotSame(title,scene.Find("title"));
		Assert.False(Bird.gameOn || Application.quitRequested);
		scene.Run("esc");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void OnlyAClickOrOneFingerThatBeganIsATap()
	{
		scene.Run("touch2");
		// Run("touch2") gives two touches whose default phase is Began; here one touch has Moved,
		// and Frame is called directly so this input is not replaced.
		Input.touches=new Touch[] { new Touch { phase=TouchPhase.Moved } };
		scene.Frame();
		Assert.False(Bird.gameOn);
		scene.Run("touch");
		Assert.True(Bird.gameOn);
	}
}
