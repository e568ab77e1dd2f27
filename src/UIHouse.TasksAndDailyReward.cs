/*
 * Drives the task window and the daily reward window of UIHouse. Opening the TaskAlert toggle
 * requests the task list with TaskRecOnce set. When the list arrives, CreateTaskList builds a row
 * for each task and caches its text. Clicking a row fills the shared detail panel from that cache,
 * and the award or cash buttons send requests that end in AfterGetAwardForOneTask.
 * HasOneTaskFinish shows the same panel as a popup for a task that has just completed.
 * DailyRewardWindow finds the login reward widgets and builds the day rows.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class UIHouse : UIBase
{
	#region  TaskList And TaskDetail
	/// <summary>
	/// This must run before the other task methods: it finds every task widget by scene name. It
	/// takes list[0] and list[1] of the panel's transitions as the forward and back animations,
	/// whose vec is overwritten before each use.
	/// </summary>
	public void LoadTaskInit()
	{
 		task_state = UI_TASK_STATE.Empty_State;
		TaskDetailWindow = FindPanel("TaskDetail Window");
		taskdetail_bringforward = TaskDetailWindow.uiPanelBase.Transitions.list[0].animParams[0];
		taskdetail_bringback = TaskDetailWindow.uiPanelBase.Transitions.list[1].animParams[0];
		OneTaskDetailWindow = TaskDetailWindow.transform.FindChild("OneTaskDetail Window").gameObject;

		TaskAlert = GameObject.Find("TaskAlert").GetComponent<UIStateToggleBtn>();
		TaskAlert.controlIsEnabled = true;
		TaskAlert.SetValueChangedDelegate(OpCloseDailyWishWindow);

		TaskProtectWindow = GameObject.Find("TaskDetailProtectBG");
		TaskDetailList = TaskDetailWindow.transform.FindChild("TaskDetailList").GetComponent<UIScrollList>();
		TaskDetailCloseBtn = GameObject.Find("TaskDetailCloseBtn").GetComponent<UIButton>();
		TaskDetailCloseBtn.scriptWithMethodToInvoke = this;
		TaskDetailCloseBtn.methodToInvoke = "TaskDetailCloseBtnFunction";

		OneTaskGetAwardBtn = GameObject.Find("OneTaskGetAwardBtn").GetComponent<UIButton>();
		OneTaskGetAwardBtn.scriptWithMethodToInvoke = this;
		OneTaskGetAwardBtn.methodToInvoke = "GetAwardForOneTask";

		TaskNum = GameObject.Find("TaskNum").GetComponent<SpriteText>();

		TaskDetailReturnBtn = GameObject.Find("TaskDetailReturnBtn").GetComponent<UIButton>();
		TaskDetailReturnBtn.scriptWithMethodToInvoke = this;
		TaskDetailReturnBtn.methodToInvoke = "TaskDetailReturnBtnFunc";

		TaskRecOnce = false;
		// This first request goes out while TaskRecOnce is false, so CreateTaskList ignores its
		// reply and builds no rows.
		FirstToShowTaskNum();
		if (GameData.instance.PlayerTaskNum > 0)
		{
			SetTaskNum(GameData.instance.PlayerTaskNum);
		}
		OneTaskWindowInitFlag = false;

		// -1 marks that no task detail has been built yet, which forces OpenOneTaskDetailInfo to
		// build the next task it opens.
		LastTaskID = -1;
	}

	/// <summary>
	/// Looks up the labels and the cash button of the detail panel once. The lookup is guarded by
	/// OneTaskWindowInitFlag, which LoadTaskInit resets.
	/// </summary>
	void OneTaskWindowInit()
	{
		if (OneTaskWindowInitFlag == true)
		{
			return;
		}
		OneTaskWindowInitFlag = true;

		OneTaskName = OneTaskDetailWindow.transform.FindChild("OneTaskName").GetComponent<SpriteText>();
		OneTaskDesc = OneTaskDetailWindow.transform.FindChild("OneTaskDesc").GetComponent<SpriteText>();
		OneTaskCondDesc = OneTaskDetailWindow.transform.FindChild("OneTaskCondDesc").GetComponent<SpriteText>();
		OneTaskPreformance = OneTaskDetailWindow.transform.FindChild("OneTaskcPreformance").GetComponent<SpriteText>();

		// Index 0 stays empty so the labels match the 1-based names OneTaskAward1 to
		// OneTaskAward3. The award loops below expect no more than three awards per task.
		OneTaskAward = new SpriteText[4];
		for (int i = 1; i <= 3; ++i)
		{
			OneTaskAward[i] = OneTaskDetailWindow.transform.FindChild("OneTaskAward" + i).GetComponent<SpriteText>();
		}

		OneTaskUseCashBtn = OneTaskDetailWindow.transform.FindChild("OneTaskUseCashBtn").GetComponent<UIButton>();
		OneTaskUseCashBtn.scriptWithMethodToInvoke = this;
		OneTaskUseCashBtn.methodToInvoke = "FinishTaskUseCash";

		if (GameData.instance.PlayerTaskNum > 0)
		{
			SetTaskNum(GameData.instance.PlayerTaskNum);
		}
	}

	public void TaskDetailCloseBtnFunction(UIButton btn)
	{
		// This returns TaskAlert to state 0, the state that OpCloseDailyWishWindow handles as
		// closing the window.
		TaskAlert.SetToggleState(0);
		
		if (null != TextureManager.instance)
		{	
			TextureManager.instance.UnLoadTexture();
		}
	}

	public void OpCloseDailyWishWindow(IUIObject obj)
	{
		UIStateToggleBtn tb = (UIStateToggleBtn)obj;
		switch (tb.StateNum)
		{
			// State 0 closes the window. It restores the list layout if a detail was open, sends
			// the panel back, moves the protect background out of view and clears the rows. After
			// 0.5 s it asks GameData to check for finished tasks.
			case 0:
			if (tb.name == "TaskAlert")
			{
				PluginAgent.Instance.HideBannerAds();
			}
			if (task_state == UI_TASK_STATE.TaskDetail_State)
			{
				TaskDetailReturnBtn.transform.localScale = new Vector3(0, 0, 0);
				OneTaskDetailWindow.transform.localPosition = new Vector3(0, 1000, 0);
				TaskDetailList.transform.localPosition = new Vector3(0, -11, -10);
			}
			ChangeTaskState(UI_TASK_STATE.Empty_State);
			LastTaskID = -1;
			ShowHideAllWindow(true);
            // The back transition's target is set just before it starts; AfterGetAwardForOneTask
            // uses z -250 for the same transition.
            this.taskdetail_bringback.vec = new Vector3(0,1657, -135);
            TaskDetailWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.STM_BRING_BACK);
			TaskProtectWindow.transform.localPosition = new Vector3(1, -2000, -120);
			
			// delete all list item
			TaskDetailList.ClearList(true);

			ChangeShowState(SHOW_STATE.Empty_State);
			cur_showname = String.Empty;

			TaskRecOnce = false;
			StartCoroutine(WaiteForCheckFinishTask(0.5f));
				break;
			// State 1 opens the window: it clears the old rows and the detail cache, brings the
			// panel forward and hides the other windows.
			case 1:
			if (tb.name == "TaskAlert")
			{
				PluginAgent.Instance.ShowBannerAds(); 
			}
			ChangeTaskState(UI_TASK_STATE.TaskList_State);
			TaskProtectWindow.transform.localPosition = new Vector3(0, 1, -120);
			LastTaskID = -1;
			TaskDetailList.ClearList(true);
			CheckUIFocus();
            this.taskdetail_bringforward.vec = new Vector3(0, 0, -135);
            TaskDetailWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.STM_BRING_FORWARD);
			ShowHideAllWindow(false);

			if (TaskItemBox1 == null)
			{
				TaskItemBox1 = Resources.Load("New Prefab/Goods/TaskItemBox1");
			}
			if (TaskItemBox2 == null)
			{
				TaskItemBox2 = Resources.Load("New Prefab/Goods/TaskItemBox2");
			}

			NetControl.instance.netbase.GetTaskList((byte)TaskManager.Task_List_Request_Type.Request_Type_ALL);
			// This flag lets the reply to this request build rows; CreateTaskList clears it so
			// later replies do not add duplicate rows.
			TaskRecOnce = true;
			OPCloseConectingWaiting(true, true);

			ChangeShowState(SHOW_STATE.Task_State);
			cur_showname = obj.name;
				break;
		}
	}

	void FirstToShowTaskNum()
	{
		NetControl.instance.netbase.GetTaskList((byte)TaskManager.Task_List_Request_Type.Request_Type_ALL);
	}

	public void SetTaskNum(int n)
	{
		// Zero hides the badge by scaling it to nothing and leaves its text unchanged.
		if (n == 0)
		{
			TaskNum.transform.localScale = new Vector3(0, 0, 0);
		}
		else
		{
			TaskNum.transform.localScale = new Vector3(1, 1, 1);
			TaskNum.Text = n.ToString();
		}
	}

	// 任务列表到了: 任务窗口要的才建列表, 每个任务一行, 两种底色交替
	public void CreateTaskList()
	{
		// Only a reply the task window asked for builds rows. The flag is cleared at once, so a
		// second reply does not append duplicate rows.
		if (TaskRecOnce == false)
		{
			return;
		}
		TaskRecOnce = false;
		OPCloseConectingWaiting();

		int i = 0;
		foreach (protocol.PtCntUserTaskInfo task in GameData.instance.PlayerTaskList)
		{
			TaskInterInfo TaskInfo = new TaskInterInfo();
			TaskInfo.taskid = task.TaskID;
			TaskInfo.taskname = TaskManager.TaskInfo_List[task.TaskID].TaskName;
			TaskInfo.taskdesc = TaskManager.TaskInfo_List[task.TaskID].TaskDesc;
			TaskInfo.taskconddesc = TaskManager.TaskCondInfo_List[task.TaskID].CondDesc;
			// State 1 counts as finished. Otherwise the progress template has its "xx" replaced by
			// FinishNum, so 3 puts "3" in its place.
			TaskInfo.isFinished = task.State == 1;
			TaskInfo.taskpreformance = TaskInfo.isFinished ? CatsGameDefines.Task_Had_Finish
				: CatsGameDefines.Task_Preformance.Replace("xx", task.FinishNum.ToString());
			TaskInfo.FinishableCash = TaskManager.TaskInfo_List[task.TaskID].FinishableCash;
			// The entry is cached by task id for the detail panel; a repeated id overwrites the
			// earlier entry.
			TaskInterInfoList[task.TaskID] = TaskInfo;

			// Even rows use TaskItemBox1 and odd rows use TaskItemBox2, which alternates the
			// backgrounds. Both prefabs are loaded when the window opens.
			UIListItemContainer item = ((GameObject)Instantiate(i % 2 == 0 ? TaskItemBox1 : TaskItemBox2)).GetComponent<UIListItemContainer>();
			item.Text = TaskInfo.taskname;
			UIButton btn = (UIButton)item.GetComponentInChildren(typeof(UIButton));
			btn.scriptWithMethodToInvoke = this;
			btn.methodToInvoke = "OpenOneTaskDetailInfo";
			btn.Data = task.TaskID;
			TaskDetailList.AddItem(item);
			++i;
		}
	}

	public void OpenOneTaskDetailInfo(UIButton btn)
	{
		int taskid = ((int)btn.Data);
		// The list is hidden by moving it to y 1000 instead of deactivating it;
		// TaskDetailReturnBtnFunc moves it back.
		TaskDetailList.transform.localPosition = new Vector3(0, 1000, 0);
		// The panel is rebuilt only for a different task, so reopening the same task reuses what
		// is already shown.
		if (taskid != LastTaskID)
		{
			CreateOneTaskDetailInfo(taskid);
			LastTaskID = taskid;
		}

		OneTaskDetailWindow.transform.localPosition = new Vector3(0, 0, -30);

		TaskDetailReturnBtn.transform.localScale = new Vector3(1, 1, 1);

		ChangeTaskState(UI_TASK_STATE.TaskDetail_State);
	}

	void CreateOneTaskDetailInfo(int taskid)
	{
		OneTaskWindowInit();

		TaskInterInfo TaskInfo = TaskInterInfoList[taskid];

		OneTaskName.Text = TaskInfo.taskname;
		OneTaskDesc.Text = TaskInfo.taskdesc;
		OneTaskCondDesc.Text = TaskInfo.taskconddesc;
		OneTaskPreformance.Text = TaskInfo.taskpreformance;

		ArrayList taskawardlist = TaskManager.TaskAwardInfo_List[taskid];
		
		// The previous task's award icons are destroyed together with their container before the
		// new icons are created.
		if (OneTaskAwardContainer != null)
		{
			DestroyImmediate(OneTaskAwardContainer);
		}

		OneTaskAwardContainer = new GameObject();
		OneTaskAwardContainer.name = "OneTaskAwardContainer";
		OneTaskAwardContainer.transform.parent = OneTaskDetailWindow.transform;
		OneTaskAwardContainer.transform.localPosition = new Vector3(-278, -162, -10);

		int i = 1;
		foreach (TaskManager.TaskAwardInfo TaskAwardInfo in taskawardlist)
		{
			GameObject AwardObj = GetTaskAwardGoods(TaskAwardInfo.GoodsID);
			AwardObj.transform.parent = OneTaskAwardContainer.transform;
			// Icons are spaced 120 units apart: awards 1, 2 and 3 sit at x 0, 120 and 240 inside
			// the container.
			AwardObj.transform.localPosition = new Vector3(120 * (i - 1), 0, 0);
			OneTaskAward[i].Text = "+" + TaskAwardInfo.Num;
			++i;
		}
		// Labels past the last award are blanked, so a task with one award clears labels 2 and 3
		// left over from an earlier task.
		for (; i <= 3; ++i)
		{
			OneTaskAward[i].Text = string.Empty;
		}

		// A finished task shows only the get-award button, which carries the task id. An
		// unfinished task shows only the cash button, with the task id in its name and the cash
		// cost in its Data; FinishTaskUseCash reads both back.
		if (TaskInfo.isFinished == true)
		{
			OneTaskGetAwardBtn.transform.localScale = new Vector3(1, 1, 1);
			OneTaskUseCashBtn.transform.localScale = new Vector3(0, 0, 0);
			OneTaskGetAwardBtn.Data = taskid;
		}
		else
		{
			OneTaskGetAwardBtn.transform.localScale = new Vector3(0, 0, 0);
			OneTaskUseCashBtn.transform.localScale = new Vector3(1, 1, 1);
			OneTaskUseCashBtn.name = taskid.ToString();
			OneTaskUseCashBtn.Data = TaskInfo.FinishableCash;
		}
	}
	/// <summary>
	/// Builds the same view straight from the TaskManager config instead of the TaskInterInfoList
	/// cache, so it works for a task the list has not loaded. Button visibility is left to the
	/// caller.
	/// </summary>
	void CreateOneTaskDetailInfoForFinish(int taskid)
	{
		OneTaskWindowInit();
		
		TaskManager.TaskInfo TaskInfo = TaskManager.TaskInfo_List[taskid];

		OneTaskName.Text = TaskInfo.TaskName;
		OneTaskDesc.Text = TaskInfo.TaskDesc;
		TaskManager.TaskCondInfo TaskCond = TaskManager.TaskCondInfo_List[taskid];
		OneTaskCondDesc.Text = TaskCond.CondDesc;
		OneTaskPreformance.Text = CatsGameDefines.Task_Had_Finish;
		
		ArrayList taskawardlist = TaskManager.TaskAwardInfo_List[taskid];
		
		if (OneTaskAwardContainer != null)
		{
			DestroyImmediate(OneTaskAwardContainer);
		}
		
		OneTaskAwardContainer = new GameObject();
		OneTaskAwardContainer.name = "OneTaskAwardContainer";
		OneTaskAwardContainer.transform.parent = OneTaskDetailWindow.transform;
		OneTaskAwardContainer.transform.localPosition = new Vector3(-278, -162, -10);
		
		int i = 1;
		foreach (TaskManager.TaskAwardInfo TaskAwardInfo in taskawardlist)
		{
			GameObject AwardObj = GetTaskAwardGoods(TaskAwardInfo.GoodsID);
			AwardObj.transform.parent = OneTaskAwardContainer.transform;
			AwardObj.transform.localPosition = new Vector3(120 * (i - 1), 0, 0);
			OneTaskAward[i].Text = "+" + TaskAwardInfo.Num;
			++i;
		}
		for (; i <= 3; ++i)
		{
			OneTaskAward[i].Text = string.Empty;
		}
	}

	public void TaskDetailReturnBtnFunc(UIButton btn)
	{
		ChangeTaskState(UI_TASK_STATE.TaskList_State);
		TaskDetailReturnBtn.transform.localScale = new Vector3(0, 0, 0);

		OneTaskDetailWindow.transform.localPosition = new Vector3(0, 1000, 0);
		TaskDetailList.transform.localPosition = new Vector3(0, -11, -10);
	}



	/// <summary>
	/// Data 0 means the task cannot be finished with cash, and a cost above the account's Cash is
	/// refused. Otherwise a two-button note asks the player to confirm, and its confirm handler is
	/// UseDiamondToFinishTask.
	/// </summary>
	public void FinishTaskUseCash(UIButton btn)
	{
		int UseCash = (int)btn.Data;
		if (UseCash == 0)
		{
			ExceptionWindowShow(CatsGameDefines.TASK_NOTE_CANNOTUSEMONEY, true);
		}
		else if (UseCash > GameData.instance.AccountInfo.Cash)
		{
			ExceptionWindowShow(CatsGameDefines.HAVENOT_DIA_TO_TASK_FINISH, true);
		}
		else
		{
			UINoteWindow note1 = new UINoteWindow();
			note1.note1 = CatsGameDefines.TASK_FINISH_USE_DIS_TILE.Replace("xx", UseCash.ToString());
			note1.UINoteWindowComFirmDele = UseDiamondToFinishTask;
			note1.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
			ComfirmCostDiamondNoteAction = UseDiamondToFinishTask;
			// The task id is parsed back from the button name that CreateOneTaskDetailInfo set,
			// and kept for UseDiamondToFinishTask.
			finishtaskid = Convert.ToInt32(btn.name);
			UINoteWindow.instance.AddOneShowToNoteList(note1);
		}
	}

	public void GetAwardForOneTask(UIButton btn)
	{
		// In the finish popup the waiting call gets no arguments; from the list view it gets
		// (true, true), as in the other requests.
		if (task_state == UI_TASK_STATE.TaskFinish_State)
		{
			OPCloseConectingWaiting();
		}
		else
		{	
			OPCloseConectingWaiting(true, true);
		}		
		NetControl.instance.netbase.TakeTaskAward((int)btn.Data);
	}
	
	/// <summary>
	/// Runs after the award reply. From the detail view it refreshes the list through
	/// DirectFinishTask. From the finish popup it restores the screen and tutorial state that
	/// HasOneTaskFinish saved, sends the panel back and requests the list again. After 0.5 s it
	/// checks for further finished tasks.
	/// </summary>
	public void AfterGetAwardForOneTask()
	{
		if (task_state == UI_TASK_STATE.TaskDetail_State)
		{
			DirectFinishTask();
		}
		else
		{
			UITutorial.instance.OverTheTask();
			task_state = UI_TASK_STATE.Empty_State;
			ChangeShowState((SHOW_STATE)task_pre_pristate);
			UITutorial.instance.TutorialTrigger(task_pre_pristate, task_pre_secstate);
			
			FinishTaskBehaviour();

			this.taskdetail_bringback.vec = new Vector3(0,1657, -250);
			TaskDetailWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.STM_BRING_BACK);
			TaskProtectWindow.transform.position = new Vector3(1, -2000, -120);
			NetControl.instance.netbase.GetTaskList((byte)TaskManager.Task_List_Request_Type.Request_Type_ALL);
			StartCoroutine(WaiteForCheckFinishTask(0.5f));
		}
	}

	IEnumerator WaiteForCheckFinishTask(float t)
	{
		yield return new WaitForSeconds(t);
		GameData.instance.CheckFinishTask();
	}

	public void FinishTaskBehaviour()
	{
		if (TaskDetailCloseBtn != null)
		{
			TaskDetailCloseBtn.transform.localScale = new Vector3(1, 1, 1);
		}
		if (OneTaskGetAwardBtn != null)
		{
			OneTaskGetAwardBtn.transform.localScale = new Vector3(0, 0, 0);
		}
		if (OneTaskUseCashBtn != null)
		{
			OneTaskUseCashBtn.transform.localScale = new Vector3(1, 1, 1);
		}
		if (TaskDetailReturnBtn != null)
		{
			TaskDetailReturnBtn.transform.localScale = new Vector3(0, 0, 0);
		}
		if (OneTaskDetailWindow != null)
		{
			OneTaskDetailWindow.transform.localPosition = new Vector3(0, 1000, 0);
		}
		if (TaskDetailList != null)
		{
			TaskDetailList.transform.localPosition = new Vector3(0, -11, -10);
		}
	}

	public void DirectFinishTask()
	{
		ChangeTaskState(UI_TASK_STATE.TaskList_State);
		TaskDetailList.ClearList(true);

		FinishTaskBehaviour();

		TaskDetailList.UpdateCamera();
		// The flag is set before the request so that its reply rebuilds the list that was just
		// cleared.
		TaskRecOnce = true;
		NetControl.instance.netbase.GetTaskList((byte)TaskManager.Task_List_Request_Type.Request_Type_ALL);
	}

	public void UseDiamondToFinishTask()
	{
		OPCloseConectingWaiting(true,true);
		NetControl.instance.netbase.DirectFinishTask(finishtaskid); 
	}

	GameObject GetTaskAwardGoods(int goodid)
	{
		// Ids below 10 use fixed prefabs: 1, 2 and 9 map to the diamond, gold and heartexp
		// prefabs. Any other id below 10 yields an empty GameObject, and none of these objects is
		// scaled.
		if (goodid < 10)
		{
			switch (goodid)
			{
				case 1:
				return HelperTool.NewGameObject("New Prefab/property Task/diamond");
				case 2:
				return HelperTool.NewGameObject("New Prefab/property Task/gold");
				case 9:
				return HelperTool.NewGameObject("New Prefab/property Task/heartexp");
				default:
				Debuger.Log(goodid + "商品不属于任何类型！");
				return new GameObject();
			}
		}

		string path;
		// Larger ids are looked up as goods, then furniture, then clothes, and fall back to the
		// collect table. The matching icon material is loaded before the prefab that uses it.
		if (GoodsManager.instance.Good_IsExistDictInfo(goodid) == true)
		{
			if (TextureManager.instance != null)
			{
				TextureManager.instance.LoadTexture("Icon_Goods Material");
			}
			path = "New Prefab/Goods/" + GoodsManager.instance.Good_GetDictInfo(goodid).Icon;
		}
		else if (GoodsManager.instance.Furni_IsExistDictInfo(goodid) == true)
		{
			if (TextureManager.instance != null)
			{
				TextureManager.instance.LoadTexture("Icon_Furniture Material");
			}
			path = "New Prefab/furniture/"
								+ GoodsManager.instance.Furni_GetDictInfo(goodid).Icon;
		}
		else if (GoodsManager.instance.Cloth_IsExistDictInfo(goodid) == true)
		{
			if (TextureManager.instance != null)
			{
				TextureManager.instance.LoadTexture("Icon_Clothes Material");
			}
			path = "New Prefab/clothes/" + GoodsManager.instance.Cloth_GetDictInfo(goodid).Icon;
		}
		else
		{
			path = "New Prefab/Collect/"
								+ GoodsManager.instance.Collect_GetDictInfo(goodid).Icon;
		}
		GameObject go = HelperTool.NewGameObject(path);
		// Looked-up icons are scaled to 0.6 on x and y; z becomes 0 because the two-argument
		// Vector3 constructor sets it to 0.
		if(go != null)
			go.transform.localScale = new Vector3 (0.6f, 0.6f);
		return go;
	}

	public void HasOneTaskFinish(int taskid)
	{	
		OneTaskWindowInit();
		
		// The tutorial states are saved here so AfterGetAwardForOneTask can restore them once the
		// award is taken.
		task_pre_pristate = UITutorial.instance.mPrimaryState;
		task_pre_secstate = UITutorial.instance.mSecondaryState;
		
		Debuger.Log(cur_showstate + "  " + (SHOW_STATE)UITutorial.instance.mPrimaryState);

		cur_showstate = SHOW_STATE.Task_State;

		ChangeTaskState(UI_TASK_STATE.TaskFinish_State);
		
		// some object active or unactive
		TaskProtectWindow.transform.localPosition = new Vector3(0, 1, -120);
		TaskDetailList.transform.localPosition = new Vector3(0, 1000, 0);
		OneTaskDetailWindow.transform.localPosition = new Vector3(0, 0, -30);
		// Unlike the list detail view, this popup hides both the close and return buttons and
		// always shows the get-award button.
		TaskDetailCloseBtn.transform.localScale = new Vector3(0, 0, 0);
		TaskDetailReturnBtn.transform.localScale = new Vector3(0, 0, 0);
		
		OneTaskGetAwardBtn.transform.localScale = new Vector3(1, 1, 1);
		OneTaskUseCashBtn.transform.localScale = new Vector3(0, 0, 0);
		
		// create a taskdetail for finish;
		CreateOneTaskDetailInfoForFinish(taskid);

		this.taskdetail_bringforward.vec = new Vector3(0,0, -250);
		TaskDetailWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.STM_BRING_FORWARD);
		OneTaskGetAwardBtn.Data = taskid;
		StartCoroutine(HasOneTaskFinishPS());
	}

	IEnumerator HasOneTaskFinishPS()
	{
		// The finish particle appears 0.4 s after the panel starts coming forward and is destroyed
		// 2 s after it is created.
		yield return new WaitForSeconds(0.4f);
		CreateTaskFinishPS();
	}

	void CreateTaskFinishPS()
	{
		GameObject ps = HelperTool.NewGameObject("01_Particles/UI/TaskFinish");
		ps.transform.position = new Vector3(10000, 10200, 10300);
		GameObject.Destroy(ps, 2);
	}

#endregion


#region Daily Reward
	public void DailyRewardShow()
	{
		// A positive day count is shown once and then set to -1. -1 closes the daily view, which
		// CollectLoginRewardFunction also relies on, and 0 changes nothing.
		if (GameData.instance.continuedays > 0)
		{
			if (UIDailyReward.instance != null)
			{
				UIDailyReward.instance.ShowDay(GameData.instance.continuedays);
			}
			GameData.instance.continuedays = -1;
		}
		else if (GameData.instance.continuedays == -1)
		{
			if (UIDailyReward.instance != null)
			{
				UIDailyReward.instance.CloseDay();
			}
		}
	}

	/// <summary>
	/// Resets the roulette for a new showing: finallyrandomid -1 means no candidate is chosen yet,
	/// and IsCollect false lets the roll run until the player collects.
	/// </summary>
	public void DailyRewardWindow(int player_days)
	{
		randomid = new List<string>();
		ISdailyrewardshow = true;
		IsCollect = false;
		finallyrandomid = -1;
		GameObject.Find("Login Reward Title").GetComponent<SpriteText>().Text = CatsGameDefines.UIDailyWishTitile;
		login_reward_window = GameObject.Find("Login Reward Window").GetComponent<UIPanel>();
		login_reward_collect = GameObject.Find("Login Reward Collect").GetComponent<UIButton>();
		login_reward_collect.scriptWithMethodToInvoke = this;
		login_reward_collect.methodToInvoke = "CollectLoginReward";
		login_reward_scrollist_container = GameObject.Find("Login Reward ScrollList Container").GetComponent<UIPanel>();
		login_reward_scrollist = GameObject.Find("Login Reward ScrollList").GetComponent<UIScrollList>();
		login_reward_scrollist.touchScroll =false;
		login_reward_listcontainer = GameObject.Find("Login Reward ListContainer").GetComponent<UIListItemContainer>();
		login_reward_check = GameObject.Find("Login Reward Check").GetComponent<UIButton>();
		login_reward_itembtn = GameObject.Find("Login Reward Itembtn").GetComponent<UIButton>();
		reward_gem = GameObject.Find ("Login Reward Gem");
		reward_gold = GameObject.Find ("Login Reward Gold");
		reward_cash = GameObject.Find ("Login Reward Cash");
		dailyreward_roll = Resources.Load ("01_Particles/UI/dailyreward_roll");

		// Days above five are clamped to five, the day that uses the roulette; 8 consecutive days
		// behave like 5.
		if (player_days > 5)
		{
			continuous_day = 5;
		}
		else
		{
			continuous_day = player_days;
		}

		DailyRewardRandomList = new ArrayList ();
		DailyRondomInfo = new ArrayList ();

		InstantiateLoginItem();
		ProtectWindowShow(true);
		login_reward_window.StartTransition(UIPanelManager.SHOW_MODE.STM_BRING_FORWARD);
	}

	private void InstantiateLoginItem()
	{
		string days_display = string.Empty;
		foreach(DictionaryEntry award_con in ContinuousLoginAwardInfoConfig.ContinuousLoginAwardList)
		{
			ContinuousLoginAwardInfoConfig.ContinuousLoginAwardInfo award_info = ((ContinuousLoginAwardInfoConfig.ContinuousLoginAwardInfo)award_con.Value);
			// The day-five entry becomes the roulette instead of a fixed row, and the loop stops
			// there.
			if (award_info.ContinuousDay == 5)
			{
				finallygoodsid = GameData.instance.TheRandomAwardID;
				string[] tempid = award_info.AwardGoodsID.Split(';');
				// Gold, when configured, is candidate 0 and the default pick. Each ';'-separated
				// goods id follows, and the id equal to TheRandomAwardID becomes the pick. Gold
				// 500 with ids "101;102" and server id "102" gives randomid ["500gold", "101",
				// "102"] and finallyrandomid 2.
				if (award_info.AwardGold > 0)
				{
					finallyrandomid = 0;
					randomid.Add(award_info.AwardGold + "gold");
				}
				for ( int i = 0; i < tempid.Length; i++)
				{	
					if (finallygoodsid == tempid[i])
					{
						finallyrandomid = randomid.Count ;
					}
					randomid.Add(tempid[i]);
				}
				
				CreatRandonDailyAward();
				break;
			}

			UIListItemContainer new_login_list = UnityEngine.Object.Instantiate(login_reward_listcontainer) as UIListItemContainer;
			new_login_list.name = award_info.ContinuousDay.ToString();
			UIStateToggleBtn login_check = new_login_list.GetComponentInChildren(typeof(UIStateToggleBtn)) as UIStateToggleBtn ;
			UIButton login_award_item = new_login_list.GetComponentInChildren(typeof(UIButton)) as UIButton;
			login_check.controlIsEnabled = false;
			login_check.SetState(0);
			if (award_info.ContinuousDay > continuous_day)//if bigger than today days make the check not visible
			{
				login_award_item.transform.localPosition = new Vector3(0,0,1000);
			}
			if (award_info.ContinuousDay == continuous_day)//if today  add the roll particles effect
			{
				GameObject dailyreward_particle = (GameObject)UnityEngine.Object.Instantiate(dailyreward_roll);
				dailyreward_particle.transform.parent = login_award_item.transform.parent;
				dailyreward_particle.transform.gameObject.layer = 8;
				dailyreward_particle.transform.localPosition = new Vector3(-3,0,-3);
			}
			GameObject award_item_gobj = CreateContinuousLoginAwardItem(award_info);
			// Day 1 shows the number alone and days 2 to 4 add the continuous prefix. Any other
			// day keeps the label text of the previous row.
			if (award_info.ContinuousDay > 1 && award_info.ContinuousDay < 5)
			{
				days_display = CatsGameDefines.Continous_word_show_text + award_info.ContinuousDay.ToString() + CatsGameDefines.Attribute_Days_SHOW_Text;
			}
			else if (award_info.ContinuousDay == 1)
			{
				days_display = award_info.ContinuousDay.ToString() + CatsGameDefines.Attribute_Days_SHOW_Text;
			}
			else if (award_info.ContinuousDay == 5)
			{
				days_display = (award_info.ContinuousDay - 1).ToString()+ CatsGameDefines.Attribute_Days_SHOW_Text+ CatsGameDefines.MoreThan_show_text;
			}
			HelperTool.FindChildGameObject(new_login_list.gameObject,"Days Label").GetComponent<SpriteText>().Text = days_display;
			// The award_num read here is the value that CreateContinuousLoginAwardItem set for
			// this row's award.
			HelperTool.FindChildGameObject(new_login_list.gameObject,"Num Label").GetComponent<SpriteText>().Text = "+" +award_num.ToString();

			UIButton award_item_button = award_item_gobj.GetComponent<UIButton>();
			award_item_button.transform.parent = login_award_item.transform;
			award_item_button.transform.localPosition = new Vector3(5 , 0 , -10);
			award_item_button.transform.gameObject.layer = 8;
			login_reward_scrollist.AddItem(new_login_list);
			DailyRewardRandomList.Add(new_login_list);
		}
	}

	/// <summary>
	/// Picks the first nonzero award in the order gem, gold, cash, goods id and stores its amount
	/// in award_num for the caller, with 1 for a goods item. If none of them is set, it returns
	/// null.
	/// </summary>
	private GameObject CreateContinuousLoginAwardItem(ContinuousLoginAwardInfoConfig.ContinuousLoginAwardInfo award_info)
	{
		GameObject new_login_award = null;
		if (award_info.AwardGem != 0)
		{
			new_login_award =  (GameObject)UnityEngine.Object.Instantiate(reward_gem);
			award_num = award_info.AwardGem;
		}
		else if (award_info.AwardGold != 0)
		{
			new_login_award =  (GameObject)UnityEngine.Object.Instantiate(reward_gold);
			award_num = award_info.AwardGold;
		}
		else if (award_info.AwardCash != 0)
		{
			new_login_award = (GameObject)UnityEngine.Object.Instantiate(reward_cash);
			award_num = award_info.AwardCash;
		}
		else if (award_info.AwardGoodsID != string.Empty)
		{
			// The goods id string is parsed as one integer, and the prefab path uses the icon name
			// in lower case.
			int goodid = Convert.ToInt32(award_info.AwardGoodsID);
			GoodsManager.GoodItem good = GoodsManager.instance.Good_GetDictInfo(goodid);
			new_login_award = HelperTool.NewGameObject("New Prefab/Goods/" + good.Icon.ToLower());
			award_num = 1;
		}
		return new_login_award;
	}
#endregion
}
