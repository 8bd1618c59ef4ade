/*
 * Drives the game's screen flow as a string state machine and forwards touch commands to the
 * HandleInput component on GameInputs. initIFN registers named scene objects in ui_pool and sets
 * the state to START_PANEL. Whenever state differs from previousState, Update calls the matching
 * panel method, which switches each pooled screen object on or off. updateEvents reads the
 * keyboard and writes the next state, which Update applies on the following frame; other
 * components change state through setState or setRunning. tookOff is shared by runningPanel and
 * menuPanel so that takeoff is requested once per flight.
 */
using System;
using UnityEngine;

[Serializable]
public class main_ui : MonoBehaviour
{
	public bool handleGameInput;

	public ui_pool uiPool;

	/// <summary>
	/// State names are compared as exact strings in Update and updateEvents. A value with no branch
	/// there changes no panel.
	/// </summary>
	public string state;
	public string previousState;

	public bool init;

	public string flightType;

	public GameObject MainUIObject;

	/// <summary>
	/// Set once Takeoff has been requested. menuPanel clears it so that the next run started from
	/// the menu takes off again.
	/// </summary>
	public bool tookOff;

	public GameObject landscapeHolder;

	public main_ui()
	{
		state = "INIT";
		previousState = "INIT";
		flightType = "UNKNOWN";
	}

	public virtual float getWidth()
	{
		return Camera.main.pixelWidth;
	}

	public virtual float getHeight()
	{
		return Camera.main.pixelHeight;
	}

	/// <summary>
	/// The object is looked up by name on every call. GameObject.Find returns only active objects,
	/// and of the shown panel methods only runningPanel activates GameInputs.
	/// </summary>
	public virtual Component getGameInputs()
	{
		return GameObject.Find("GameInputs").GetComponent("HandleInput");
	}

	public virtual void launchBomb()
	{
		HandleInput gameInputs = (HandleInput)this.getGameInputs();
		gameInputs.Attack();
	}

	/// <summary>
	/// Yaw and roll are 90 per second of frame time, so each call applies one frame's share. At a
	/// deltaTime of 0.02, both come to 1.8.
	/// </summary>
	public virtual void turnLeft()
	{
		float yaw = 90f * Time.deltaTime;
		float roll = 90f * Time.deltaTime;
		HandleInput gameInputs = (HandleInput)this.getGameInputs();

		gameInputs.YawLeft(yaw, roll);
	}

	public virtual void turnRight()
	{
		float yaw = 90f * Time.deltaTime;
		float roll = 90f * Time.deltaTime;
		HandleInput gameInputs = (HandleInput)this.getGameInputs();
		gameInputs.YawRight(yaw, roll);
	}

	public virtual void accelerate()
	{
		HandleInput gameInputs = (HandleInput)this.getGameInputs();
		gameInputs.Thrust();
	}

	public virtual void slow()
	{
		HandleInput gameInputs = (HandleInput)this.getGameInputs();
		gameInputs.AirBrake();
	}

	/// <summary>
	/// Each panel method sets the same seven screen-level pool entries and leaves the lateral
	/// buttons alone, so the result does not depend on the previous panel. uiPool.getObject must
	/// return a GameObject for every name used.
	/// </summary>
	public virtual void startPanel()
	{
		GameObject go = null;

		go = (GameObject)uiPool.getObject("BottomPanel");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("MenuPanel");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("PausePanel");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("StartPanel");
		go.SetActive(true);

		go = (GameObject)uiPool.getObject("FreezScreen");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("GameInputs");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("Plane");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("GameInputs");
		go.SetActive(false);
	}

	public virtual void menuPanel()
	{
		GameObject go = null;

		go = (GameObject)uiPool.getObject("BottomPanel");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("MenuPanel");
		go.SetActive(true);

		go = (GameObject)uiPool.getObject("PausePanel");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("StartPanel");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("FreezScreen");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("GameInputs");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("Plane");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("GameInputs");
		go.SetActive(false);

		tookOff = false;
	}

	public virtual void trackingScreen()
	{
		GameObject go = null;

		go = (GameObject)uiPool.getObject("BottomPanel");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("MenuPanel");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("PausePanel");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("StartPanel");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("FreezScreen");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("GameInputs");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("Plane");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("GameInputs");
		go.SetActive(false);
	}

	public virtual void freezScreen()
	{
		GameObject go = null;

		go = (GameObject)uiPool.getObject("BottomPanel");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("MenuPanel");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("PausePanel");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("StartPanel");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("FreezScreen");
		go.SetActive(true);

		go = (GameObject)uiPool.getObject("GameInputs");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("Plane");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("GameInputs");
		go.SetActive(false);
	}

	public virtual void runningPanel()
	{
		GameObject go = null;

		go = (GameObject)uiPool.getObject("BottomPanel");
		go.SetActive(true);

		go = (GameObject)uiPool.getObject("MenuPanel");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("PausePanel");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("StartPanel");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("FreezScreen");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("GameInputs");
		go.SetActive(true);

		go = (GameObject)uiPool.getObject("Plane");
		go.SetActive(true);

		go = (GameObject)uiPool.getObject("GameInputs");
		go.SetActive(true);

		// Takeoff is requested only after GameInputs has been activated above, so getGameInputs
		// can find it. Returning from PAUSE_PANEL skips takeoff because tookOff is still true.
		if (!tookOff)
		{
			HandleInput gameInputs = (HandleInput)this.getGameInputs();
			gameInputs.Takeoff();
			tookOff = true;
		}
	}

	public virtual void pausePanel()
	{
		GameObject go = null;

		go = (GameObject)uiPool.getObject("BottomPanel");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("MenuPanel");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("PausePanel");
		go.SetActive(true);

		go = (GameObject)uiPool.getObject("StartPanel");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("FreezScreen");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("GameInputs");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("Plane");
		go.SetActive(false);

		go = (GameObject)uiPool.getObject("GameInputs");
		go.SetActive(false);
	}

	public virtual void setState(string s)
	{
		state = s;
	}

	/// <summary>
	/// Stores the flight type and shows the freeze screen. RUNNING follows only when space is
	/// pressed there.
	/// </summary>
	public virtual void setRunning(string type)
	{
		this.setState("FREEZ_SCREEN");
		flightType = type;
	}

	/// <summary>
	/// Only one state branch runs per call, and Update acts on the new state on the next frame.
	/// When two keys in one branch are pressed together, the later check wins: in MENU_PANEL, 2
	/// sets FLIGHT_FIGHT, and in PAUSE_PANEL, 2 overrides escape.
	/// </summary>
	public virtual void updateEvents()
	{
		if (state == "START_PANEL")
		{
			if (Input.GetKeyDown("space"))
				state = "MENU_PANEL";
		}
		else if (state == "MENU_PANEL")
		{
			if (Input.GetKeyDown("1"))
			{
				state = "FREEZ_SCREEN";
				flightType = "FLIGHT_SIMULATION";
			}
			if (Input.GetKeyDown("2"))
			{
				flightType = "FLIGHT_FIGHT";
				state = "FREEZ_SCREEN";
			}
		}
		else if (state == "FREEZ_SCREEN")
		{
			if (Input.GetKeyDown("space"))
				state = "RUNNING";
		}
		else if (state == "RUNNING")
		{
			if (Input.GetKeyDown("escape"))
				state = "PAUSE_PANEL";
		}
		else if (state == "PAUSE_PANEL")
		{
			if (Input.GetKeyDown("escape"))
				state = "RUNNING";

			if (Input.GetKeyDown("2"))
			{
				state = "MENU_PANEL";
				flightType = "UNKNOWN";
			}
		}
	}

	/// <summary>
	/// The frame that finds UIPool registers the objects and sets START_PANEL but leaves init
	/// false. The next call sets init, so the first panel switch happens a frame later.
	/// </summary>
	public virtual void initIFN()
	{
		if (!uiPool)
		{
			GameObject obj = GameObject.Find("UIPool");
			Component c = obj.GetComponent("ui_pool");
			uiPool = (ui_pool)c;

			if (uiPool)
			{
				state = "START_PANEL";

				MainUIObject = GameObject.Find("UserInterface");

				// Registration uses GameObject.Find, which sees only active objects, so it must
				// run before any panel method deactivates them.
				uiPool.addObject("GameInputs", GameObject.Find("GameInputs"));
				uiPool.addObject("MenuPanel", GameObject.Find("MenuPanel"));
				uiPool.addObject("BottomPanel", GameObject.Find("BottomPanel"));
				uiPool.addObject("StartPanel", GameObject.Find("StartPanel"));
				uiPool.addObject("PausePanel", GameObject.Find("PausePanel"));
				uiPool.addObject("FreezScreen", GameObject.Find("FreezScreen"));
				uiPool.addObject("GameInputs", GameObject.Find("GameInputs"));
				uiPool.addObject("Plane", GameObject.Find("Plane"));

				// Lateral buttons

				uiPool.addObject("LaunchButton", GameObject.Find("LaunchButton"));
				uiPool.addObject("LeftTrackpad", GameObject.Find("LeftTrackpad"));
				uiPool.addObject("RightTrackpad", GameObject.Find("RightTrackpad"));
				uiPool.addObject("AccelerateButton", GameObject.Find("AccelerateButton"));
				uiPool.addObject("SlowButton", GameObject.Find("SlowButton"));
			}
		}
		else
		{
			init = true;
		}
	}

	/// <summary>
	/// Reads isBaseInView from the landscapeTest component on landscapeHolder and moves to
	/// FREEZ_SCREEN when it is true. landscapeHolder must be assigned.
	/// </summary>
	public virtual void CheckLandscapeToPause()
	{
		landscapeTest lsObj = (landscapeTest)landscapeHolder.GetComponent(typeof(landscapeTest));

		if (lsObj.isBaseInView == true)
			this.setState("FREEZ_SCREEN");
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		initIFN();
		if (!init)
			return;

		// Comparing with previousState keeps each panel method to one call per change rather than
		// one per frame. Starting from INIT, startPanel runs once as soon as init is set.
		if (previousState != state)
		{
			if (state == "START_PANEL")
			{
				startPanel();
			}
			else if (state == "MENU_PANEL")
			{
				menuPanel();
			}
			else if (state == "RUNNING")
			{
				runningPanel();
			}
			else if (state == "PAUSE_PANEL")
			{
				pausePanel();
			}
			else if (state == "TRACKING")
			{
				trackingScreen();
			}
			else if (state == "FREEZ_SCREEN")
			{
				freezScreen();
			}

			previousState = state;
		}

		// check if the user pressed a key to switch to a state
		updateEvents();
	}

	public virtual void Main()
	{
	}
}
