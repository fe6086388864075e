// The host: plays Unity's part. It builds the scene, runs the frames in Unity's order and feeds
// input typed as commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public class Scene
{
	public const float step=0.02f;

	public List<GameObject> objects=new List<GameObject>();
	public int frames;

	public Scene()
	{
		Time.deltaTime=step;
		Load();
	}

	// Builds level 0 as the editor would hold it, then sends Awake and Start to every script.
	public void Load()
	{
		Application.levelToLoad=-1;
		Application.quitRequested=false;
		objects.Clear();
		Transform scenery=Add("scenery",null,0,0);
		for(int i=0; i<2; i++)
		{
			Add("background"+i,scenery,5*i,0);
			Add("floor"+i,scenery,5*i,-3.5f);
		}
		Transform titleTexts=Add("titleTexts",null,0,0);
		Add("title",titleTexts,0,2);
		Add("giveYourFucks",titleTexts,0,1).gameObject.SetActive(false);
		Add("noFucksGiven",titleTexts,0,1).gameObject.SetActive(false);
		Add("tap",titleTexts,0,-1);
		scenery.gameObject.AddComponent<BGScrollerAndTitleManager>().titleTexts=titleTexts;

		Transform scoreLabel=Add("scoreLabel",null,0,4);
		scoreLabel.gameObject.AddComponent<UILabel>();
		scoreLabel.gameObject.SetActive(false);

		Transform bird=Add("bird",null,-1,0);
		bird.gameObject.AddComponent<Rigidbody2D>();
		Bird script=bird.gameObject.AddComponent<Bird>();
		script.flap=4;
		script.gravity=10;
		script.scoreLabel=scoreLabel;
		Add("sprite",bird,-1,0);

		for(int i=0; i<3; i++)
		{
			GameObject tube=Add("tube"+i,null,2+3*i,0).gameObject;
			tube.AddComponent<Rigidbody2D>();
			tube.AddComponent<Tube>();
		}
		Send("Awake");
		Send("Start");
	}

	private Transform Add(string name, Transform parent, float x, float y)
	{
		GameObject gameObject=new GameObject(name);
		if(parent!=null)
			parent.children.Add(gameObject.transform);
		gameObject.transform.parent=parent;
		gameObject.transform.position=new Vector3(x,y,0);
		objects.Add(gameObject);
		return gameObject.transform;
	}

	public GameObject Find(string name)
	{
		return objects.Find(gameObject => gameObject.name==name);
	}

	// Calls that method of every script on an active object, by reflection as Unity does.
	private void Send(string message)
	{
		foreach(GameObject gameObject in objects)
		{
			foreach(Component component in gameObject.components)
			{
				MethodInfo method=component.GetType().GetMethod(message,BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic);
				if(gameObject.activeSelf && method!=null)
					method.Invoke(component,null);
			}
		}
	}

	// One frame in Unity's order: FixedUpdate, the physics step, then Update. Input lasts the
	// frame; a level load is carried out after it.
	public void Frame()
	{
		Send("FixedUpdate");
		foreach(GameObject gameObject in objects)
		{
			Rigidbody2D body=gameObject.GetComponent<Rigidbody2D>();
			if(gameObject.activeSelf && body!=null)
				body.Step(step);
		}
		Collide();
		Send("Update");
		frames++;
		Input.mouseButtonDown=false;
		Input.touches=new Touch[0];
		Input.keyDown=KeyCode.None;
		if(Application.levelToLoad>=0)
		{
			Console.WriteLine("level "+Application.levelToLoad+" loaded");
			Load();
		}
	}

	// Stands in for the colliders: a tube is a pipe above and a pipe below a gap 2 high centred
	// on its y, 1 wide; a bird that meets a pipe is pushed along with that tube.
	private void Collide()
	{
		Rigidbody2D bird=Find("bird").GetComponent<Rigidbody2D>();
		foreach(GameObject gameObject in objects)
		{
			Vector3 gap=bird.transform.position-gameObject.transform.position;
			if(gameObject.GetComponent<Tube>()!=null && Math.Abs(gap.x)<=0.5f && Math.Abs(gap.y)>=1)
				bird.velocity=gameObject.GetComponent<Rigidbody2D>().velocity;
		}
	}

	// Carries out one command; false when it is none.
	public bool Run(string command)
	{
		float seconds;
		// A new Touch has just begun: its phase is Began.
		if(command=="click")
			Input.mouseButtonDown=true;
		else if(command=="touch")
			Input.touches=new Touch[1];
		else if(command=="touch2")
			Input.touches=new Touch[2];
		else if(command=="esc")
			Input.keyDown=KeyCode.Escape;
		else if(float.TryParse(command,NumberStyles.Float,CultureInfo.InvariantCulture,out seconds))
		{
			for(int i=0; i<Math.Round(seconds/step) && !Application.quitRequested; i++)
				Frame();
			return true;
		}
		else
			return false;
		Frame();
		return true;
	}

	// The time, each active object as name(x,y), the sprite's tilt, the score label and dead.
	public override string ToString()
	{
		string line=(frames*step).ToString("0.00",CultureInfo.InvariantCulture);
		foreach(GameObject gameObject in objects)
		{
			Vector3 position=gameObject.transform.position;
			if(gameObject.activeSelf)
				line+=" "+gameObject.name+"("+Number(position.x)+","+Number(position.y)+")";
		}
		line+=" tilt "+Number(Find("sprite").transform.rotation.eulerAngles.z)+" "+Find("scoreLabel").GetComponent<UILabel>().text;
		return Bird.dead ? line+" dead" : line;
	}

	private static string Number(float value)
	{
		return value.ToString("0.##",CultureInfo.InvariantCulture);
	}
}

public static class Program
{
	public static void Main()
	{
		Scene scene=new Scene();
		string command;
		while(!Application.quitRequested && (command=Console.ReadLine())!=null)
		{
			if(!scene.Run(command.Trim()))
				Console.WriteLine("unknown command: "+command);
			else if(!Application.quitRequested)
				Console.WriteLine(scene);
		}
		if(Application.quitRequested)
			Console.WriteLine("quit");
	}
}
