/*
 * Shows a window listing PlayerManager.lModifyNameRecord entries and lets the player ask for one
 * rename at a time, of the userName, zhanduiName or juntuanName field. Init loads the layout,
 * centres the window and builds the slider. Each frame, Action (while shown and focused) turns the
 * record count into a content height and reads the slider offset. ShowWindow draws the list
 * shifted by that offset, draws the three text fields and sends button clicks to GUIEvent.
 * GUIEvent closes the window, asks the player manager for the list again, or checks the fields and
 * opens a QuestionGUI carrying a ModifyNameQuestion. Init must run before Open, because Open
 * writes into the GuiData that Init creates.
 */
using System;
using UnityEngine;
using Utility;

public class ModifyNamePostGUI : IGUI
{
    /// <summary>
    /// Layout loaded in Init. Its rects and images arrays are indexed by the Rects and Images enums
    /// below. Free releases it and sets it to null.
    /// </summary>
    GUIResource guiRes;
    /// <summary>
    /// Window state handed to the GUI manager through GetGUIData. Draw and Action do nothing while
    /// it is null or isShow is false, and isFocus gates typing, clicks and scrolling.
    /// </summary>
    GuiData gdata;

    /// <summary>
    /// Results of Utils.CheckRoleName for the three fields, recomputed only when the confirm button
    /// reaches GUIEvent(2).
    /// </summary>
    private bool isUserNameTrue = false;
    private bool isZhanDuiTrue = false;
    private bool isJunTuanTrue = false;

    /// <summary>
    /// Text typed into the three name fields, each capped at 12 characters by its TextArea. An
    /// empty field shows the placeholder label over its rect instead of text.
    /// </summary>
    private string userName = string.Empty;
    private string zhanduiName = string.Empty;
    private string juntuanName = string.Empty;

    /// <summary>
    /// Built over the SLIDER rect. SLIDER has the same index, 11, as VALUE_0, the list's clipping
    /// area.
    /// </summary>
    private SliderControl sliderControl;

    /// <summary>
    /// fSliderY is the slider value, used as the y position of the scrolled inner group.
    /// fTotalHeight is the height of all list rows together.
    /// </summary>
    private float fSliderY;
    private float fTotalHeight;

    public ModifyNamePostGUI()
    {

    }

    /// <summary>
    /// Only sets isShow, so the window appears from the next Draw call.
    /// </summary>
    public void Open()
    {
        gdata.isShow = true;
    }

    public void Close()
    {
        Free();
    }

    public void Init()
    {
        gdata = new GuiData();
        gdata.isShow = false;
        gdata.id = (int)GUIType.MODIFYNAMEPOST;

        guiRes = new GUIResource("ModifyNamePostGUI");
        gdata.width = guiRes.width;
        gdata.height = guiRes.height;
        // Centres the window. For example, a 1280x720 screen and a 600x400 layout give x = 340 and
        // y = 160.
        gdata.x = (Screen.width - gdata.width) / 2;
        gdata.y = (Screen.height - gdata.height) / 2;

        // The slider reads input through the shared Control.inputManager.
        sliderControl = new SliderControl(guiRes.rects[(int)Rects.SLIDER], Control.inputManager);
    }

    /// <summary>
    /// After this, gdata is null, so later Draw and Action calls skip all their work.
    /// </summary>
    private void Free()
    {
        if (guiRes != null)
        {
            guiRes.Free();
            guiRes = null;
        }

        gdata = null;
        sliderControl = null;
    }

    /// <summary>
    /// Runs each frame, but updates the scroll state only while the window is shown and focused.
    /// </summary>
    public void Action()
    {
        if (gdata != null && gdata.isShow && gdata.isFocus)
        {
            if (PlayerManager.lModifyNameRecord != null && PlayerManager.lModifyNameRecord.Count > 0)
            {
                // Content height is one VALUE_1 row per record, so 5 records with 40-pixel rows
                // give 200. When the list is null or empty, the previous height is kept.
                this.fTotalHeight = PlayerManager.lModifyNameRecord.Count * guiRes.rects[(int)Rects.VALUE_1].height;
            }

            // Turns the content height into the offset that ShowWindow gives to the inner list
            // group.
            fSliderY = sliderControl.SliderUpDown(fTotalHeight, 0, false);
            
        }
    }

    public void Draw()
    {
        if (gdata != null && gdata.isShow)
        {
			// The window has no title and uses GUIStyle.none, so only what ShowWindow draws is
			// visible.
			GUI.Window(gdata.id, new Rect(gdata.x, gdata.y, gdata.width, gdata.height), ShowWindow, string.Empty, GUIStyle.none);
            // Raised above other windows every frame while shown.
            GUI.BringWindowToFront(gdata.id);
        }
    }

    /// <summary>
    /// Draws backdrop textures, the record list, the three name fields and the buttons, in that
    /// order.
    /// </summary>
    private void ShowWindow(int windowID)
    {
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_1], guiRes.images[(int)Images.TEXTURE_1]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_3], guiRes.images[(int)Images.TEXTURE_1]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_30], guiRes.images[(int)Images.TIAOLUCHI]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_4], guiRes.images[(int)Images.TEXTURE_4]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_5], guiRes.images[(int)Images.TEXTURE_5]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_2], guiRes.images[(int)Images.TEXTURE_2]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_17], guiRes.images[(int)Images.TW1]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_18], guiRes.images[(int)Images.TEXTURE_18]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_19], guiRes.images[(int)Images.TW2]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_16] , guiRes.images[(int)Images.TW1]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_21], guiRes.images[(int)Images.TW5]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_14], guiRes.images[(int)Images.TEXTURE_14]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_15], guiRes.images[(int)Images.TEXTURE_15]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_6], guiRes.images[(int)Images.TEXTURE_6]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_7], guiRes.images[(int)Images.TEXTURE_7]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_8], guiRes.images[(int)Images.TEXTURE_8]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_9], guiRes.images[(int)Images.TEXTURE_9]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_10], guiRes.images[(int)Images.TEXTURE_10]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_11], guiRes.images[(int)Images.TEXTURE_11]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_12], guiRes.images[(int)Images.TEXTURE_12]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_13], guiRes.images[(int)Images.TEXTURE_13]);
        // Once the close has been requested, the rest of this frame's drawing is skipped.
        if (GUI.Button(guiRes.rects[(int)Rects.CLOSEBUTTON], string.Empty, CommonStyle.closeButtonStyle2))
        {
            GUIEvent(0);
            return;
        }

        GUI.DrawTexture(guiRes.rects[(int) Rects.TEXTURE_29], guiRes.images[(int)Images.TABLE_BIG]);
        GUI.Label(guiRes.rects[(int)Rects.LABEL_1], "更名公告板", CommonText.str22middleStyles[0]);
        // Rows are drawn only when records exist. Otherwise only the refresh button responds.
        if (PlayerManager.lModifyNameRecord != null && PlayerManager.lModifyNameRecord.Count > 0)
        {
            // The outer group clips to the VALUE_0 area. The inner group sits at fSliderY and is
            // fTotalHeight tall, so moving the slider scrolls every row together.
            GUI.BeginGroup(guiRes.rects[(int)Rects.VALUE_0]);
            GUI.BeginGroup(new Rect(0, fSliderY, guiRes.rects[(int)Rects.VALUE_0].width, fTotalHeight));

            for (int i = 0; i < PlayerManager.lModifyNameRecord.Count; i++)
            {
                // A null entry is skipped but keeps its row slot, because each row's offset comes
                // from its index i.
                if (PlayerManager.lModifyNameRecord[i] == null) continue;

                // Row rects are authored in window coordinates, so subtracting VALUE_0's origin
                // moves them into the group. For example, LABEL_2.y = 110, VALUE_0.y = 100, row
                // height 40 and i = 2 put the label at 110 + 80 - 100 = 90.
                float offsetY = i * guiRes.rects[(int)Rects.VALUE_1].height - guiRes.rects[(int)Rects.VALUE_0].y;
                float offsetX = 0 - guiRes.rects[(int)Rects.VALUE_0].x;
                // The first column shows the record's strType and strOldName joined by a colon.
                // The next two labels show fixed text and strNewName.
                GUI.Label(new Rect(guiRes.rects[(int)Rects.LABEL_2].x + offsetX, guiRes.rects[(int)Rects.LABEL_2].y + offsetY,
                    guiRes.rects[(int)Rects.LABEL_2].width, guiRes.rects[(int)Rects.LABEL_2].height), PlayerManager.lModifyNameRecord[i].strType + ":" + PlayerManager.lModifyNameRecord[i].strOldName, CommonText.str18leftStyles[0]);

                GUI.Label(new Rect(guiRes.rects[(int)Rects.LABEL_3].x + offsetX, guiRes.rects[(int)Rects.LABEL_3].y + offsetY,
                    guiRes.rects[(int)Rects.LABEL_3].width, guiRes.rects[(int)Rects.LABEL_3].height), "更名为", CommonText.str18leftStyles[14]);

                GUI.Label(new Rect(guiRes.rects[(int)Rects.LABEL_4].x + offsetX, guiRes.rects[(int)Rects.LABEL_4].y + offsetY,
                    guiRes.rects[(int)Rects.LABEL_4].width, guiRes.rects[(int)Rects.LABEL_4].height), PlayerManager.lModifyNameRecord[i].strNewName, CommonText.str18leftStyles[10]);


                // A LINE_2 separator is drawn at the TEXTURE_26 position of every row.
                GUI.DrawTexture(new Rect(guiRes.rects[(int)Rects.TEXTURE_26].x + offsetX, guiRes.rects[(int)Rects.TEXTURE_26].y + offsetY,
                                   guiRes.rects[(int)Rects.TEXTURE_26].width, guiRes.rects[(int)Rects.TEXTURE_26].height), guiRes.images[(int)Images.LINE_2]);
            }
            GUI.EndGroup();
            GUI.EndGroup();
            // While records are listed, refresh is drawn grey and its click result is discarded.
            // Only an empty or missing list lets refresh call GUIEvent(1).
            GUI.Button(guiRes.rects[(int)Rects.REFLESH], "刷新", CommonStyle.buttonGrayStyle2);
        }
        else
        {
            if (GUI.Button(guiRes.rects[(int)Rects.REFLESH], "刷新", CommonStyle.buttonStyle2))
                GUIEvent(1);
        }
        GUI.Label(guiRes.rects[(int)Rects.USER], "角色：",CommonText.str18leftStyles[0]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.TEXTURE_20], guiRes.images[(int)Images.DI]);
        // Fields take input only while focused. An unfocused window draws no field text, only the
        // placeholder when a field is empty.
        if (gdata != null && gdata.isFocus)
        {
            userName = GUI.TextArea(guiRes.rects[(int)Rects.USER_NAME], userName, 12, CommonText.str18leftStyles[2]);
        }
        // The placeholder shares the input rect, so it sits where the typed text would be.
        if (userName.Length == 0)
        {
            GUI.Label(guiRes.rects[(int)Rects.USER_NAME], "请输入你想更改的名称", CommonText.str18leftStyles[1]);
        }
        GUI.Label(guiRes.rects[(int) Rects.USER_TIPS], "需求：角色改名卡",CommonText.str18leftStyles[14]);
        GUI.Label(guiRes.rects[(int)Rects.ZHANDUI], "战队：",CommonText.str18leftStyles[0]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.VALUE_2], guiRes.images[(int)Images.DI]);
        if (gdata != null && gdata.isFocus)
        {
            zhanduiName = GUI.TextArea(guiRes.rects[(int)Rects.VALUE_3], zhanduiName, 12, CommonText.str18leftStyles[2]);
        }
        if (zhanduiName.Length == 0)
        {
            GUI.Label(guiRes.rects[(int)Rects.VALUE_3], "请输入你想更改的名称", CommonText.str18leftStyles[1]);
        }
        GUI.Label(guiRes.rects[(int)Rects.ZHANDUI_TIPS], "需求：战队改名卡、队长操作",CommonText.str18leftStyles[14]);
        GUI.Label(guiRes.rects[(int)Rects.JUNTUAN], "军团：",CommonText.str18leftStyles[0]);
        GUI.DrawTexture(guiRes.rects[(int)Rects.VALUE_4], guiRes.images[(int)Images.DI]);
        if (gdata != null && gdata.isFocus)
        {
            juntuanName = GUI.TextArea(guiRes.rects[(int)Rects.VALUE_5], juntuanName, 12, CommonText.str18leftStyles[2]);
        }
        if (juntuanName.Length == 0)
        {
            GUI.Label(guiRes.rects[(int)Rects.VALUE_5], "请输入你想更改的名称", CommonText.str18leftStyles[1]);
        }
        GUI.Label(guiRes.rects[(int)Rects.JUNTUAN_TIPS], "需求：军团改名卡、团长操作", CommonText.str18leftStyles[14]);
        // Confirm sends GUIEvent(2), which checks all three fields and may open a confirmation.
        if (GUI.Button(guiRes.rects[(int)Rects.CHANGE], "确定改名", CommonStyle.buttonGreenStyle2))
            GUIEvent(2);
    }

    /// <summary>
    /// Always returns 0, whatever was clicked.
    /// </summary>
    public int CurrentClickButton()
    {
        return 0;
    }

    /// <summary>
    /// Empty, so no hint box is drawn for this window.
    /// </summary>
    public void DrawHintBox(Rect targetposition, bool showme, HintType type)
    {

    }


    public GuiData GetGUIData()
    {
        return gdata;
    }

    /// <summary>
    /// Event 0 closes, 1 refreshes and 2 confirms. currentGUIStatusType is written first, even when
    /// the event is then dropped because the window lacks focus or inputManager.GetState returns
    /// false.
    /// </summary>
    public void GUIEvent(int eventType)
    {
        Control.guiManager.currentGUIStatusType = eventType;
        if (!gdata.isFocus || !Control.inputManager.GetState()) return;
        Control.audioManager.PlayUISound("ui/sg_yx_dianji", false);
        // Closes any TIPSINFO1 window before acting on the event.
        Control.guiManager.CloseGUI((int)GUIType.TIPSINFO1);
        if (eventType == 0)
        {
            Control.guiManager.CloseGUI((int)GUIType.MODIFYNAMEPOST);
        }
        else if (eventType == 1)
        {
            // Asks for the record list again. The window then draws whatever
            // PlayerManager.lModifyNameRecord holds.
            Control.playerManager.RequestModifyNameList(true);
        }
        else if (eventType == 2)
        {
            // All three fields are checked by the same CheckRoleName rule.
            isUserNameTrue = Utils.CheckRoleName(this.userName);
            isZhanDuiTrue = Utils.CheckRoleName(this.zhanduiName);
            isJunTuanTrue = Utils.CheckRoleName(this.juntuanName);

            // Counts non-empty fields, and exactly one must be filled. For example, a userName and
            // a zhanduiName together give 2 and open the error tip instead of any confirmation.
            int count = 0;
            if (userName.Length > 0) count++;
            if (zhanduiName.Length > 0) count++;
            if (juntuanName.Length > 0) count++;

            if (count != 1)
            {
                Control.guiManager.OpenGUI(new TipsInfoGUI((int)TipsInfoGUI.TipsType.THREE, (int)WarningInfoType.ERROR, "每次只能修改一种名称，且要保证您的输入是正确的！", CommonText.textColors[9], false));
            }
            else
            {
                // Cases are tried in the order userName, zhanduiName, juntuanName. A passing field
                // opens a confirmation with its NameType and text. A non-empty failing field opens
                // a warning for that field.
                if (isUserNameTrue)
                {
                    // QuestionGUI shows the question and receives the prepared ModifyNameQuestion
                    // as its event.
                    ModifyNameQuestion questionEvent = new ModifyNameQuestion();
                    questionEvent.SetData((int)NameType.USER, this.userName);

                    string question = string.Format("改名是一件大事，确定将角色名称修改为：\n{0}？", this.userName);
                    QuestionGUI gui = new QuestionGUI(question, questionEvent);
                    Control.guiManager.OpenGUI(gui);
                }
                else if (userName.Length > 0)
                {
                    Control.guiManager.OpenGUI(new TipsInfoGUI((int)TipsInfoGUI.TipsType.THREE, (int)WarningInfoType.WARNING, "角色名称长度不符或存在非法字符！", CommonText.textColors[9], false));
                }
                else if (isZhanDuiTrue)
                {
                    ModifyNameQuestion questionEvent = new ModifyNameQuestion();
                    questionEvent.SetData((int)NameType.ZHANDUI, this.zhanduiName);

                    string question = string.Format("改名是一件大事，确定将战队名称修改为：\n{0}？", this.zhanduiName);
                    QuestionGUI gui = new QuestionGUI(question, questionEvent);
                    Control.guiManager.OpenGUI(gui);
                }
                else if (zhanduiName.Length > 0)
                {
                    Control.guiManager.OpenGUI(new TipsInfoGUI((int)TipsInfoGUI.TipsType.THREE, (int)WarningInfoType.WARNING, "战队名称长度不符或存在非法字符！", CommonText.textColors[9], false));
                }
                else if (isJunTuanTrue)
                {
                    ModifyNameQuestion questionEvent = new ModifyNameQuestion();
                    questionEvent.SetData((int)NameType.JUNTUAN, this.juntuanName);

                    string question = string.Format("改名是一件大事，确定将军团名称修改为：\n{0}？", this.juntuanName);
                    QuestionGUI gui = new QuestionGUI(question, questionEvent);
                    Control.guiManager.OpenGUI(gui);
                }
                else if (juntuanName.Length > 0)
                {
                    Control.guiManager.OpenGUI(new TipsInfoGUI((int)TipsInfoGUI.TipsType.THREE, (int)WarningInfoType.WARNING, "军团名称长度不符或存在非法字符！", CommonText.textColors[9], false));
                }
            }
        }
    }


    /// <summary>
    /// Focus is passed to both the window data and the slider, so scrolling stops with the window's
    /// focus.
    /// </summary>
    public void SetFoucs(bool ok)
    {
        gdata.isFocus = ok;
        sliderControl.SetFoucs(ok);
    }


    /// <summary>
    /// Codes passed to ModifyNameQuestion.SetData to say which field's text is sent.
    /// </summary>
    private enum NameType
    {
        USER = 1,
        ZHANDUI = 2,
        JUNTUAN = 3
    }

    /// <summary>
    /// Indices into guiRes.images. Several match Rects values of the same name, but the two enums
    /// are separate.
    /// </summary>
    private enum Images
    {
        TEXTURE_2 = 1,
        TIAOLUCHI = 5,
        LINE_2 = 8,
        TW2 = 15,
        DI = 16,
        TW5 = 19,
        TABLE_BIG = 30,
        TEXTURE_1 = 31,
        TEXTURE_6 = 32,
        TEXTURE_7 = 33,
        TEXTURE_8 = 34,
        TEXTURE_9 = 35,
        TEXTURE_10 = 36,
        TEXTURE_11 = 37,
        TEXTURE_12 = 38,
        TEXTURE_13 = 39,
        TEXTURE_14 = 41,
        TEXTURE_15 = 43,
        TEXTURE_4 = 49,
        TEXTURE_5 = 51,
        TW1 = 54,
        TEXTURE_18 = 57
    }

    /// <summary>
    /// Indices into guiRes.rects. VALUE_0 and SLIDER are both 11, so the list clip area and the
    /// slider share one rect.
    /// </summary>
    private enum Rects
    {
        TEXTURE_1 = 31,
        TEXTURE_2 = 1,
        TEXTURE_3 = 46,
        TEXTURE_4 = 49,
        TEXTURE_5 = 51,

        CLOSEBUTTON = 9,
        LABEL_1 = 17,
        VALUE_0 = 11, 
        VALUE_1 = 12,

        VALUE_2 = 13,
        VALUE_3 = 14,
        VALUE_4 = 40,
        VALUE_5 = 42,

        LABEL_2 = 22,
        LABEL_3 = 7,
        LABEL_4 = 6,

        TEXTURE_6 = 32,
        TEXTURE_7 = 33,
        TEXTURE_8 = 34,
        TEXTURE_9 = 35,
        TEXTURE_10 = 36,
        TEXTURE_11 = 37,
        TEXTURE_12 = 38,
        TEXTURE_13 = 39,

        TEXTURE_14 = 41,
        TEXTURE_15 = 43,
        TEXTURE_16 = 18,
        TEXTURE_17 = 54,
        TEXTURE_18 = 57,
        TEXTURE_19 = 15,
        TEXTURE_20 = 16,
        TEXTURE_21 = 19,

        TEXTURE_26 = 8,

        TEXTURE_29 = 30,
        TEXTURE_30 = 5,

        SLIDER = 11,

        USER = 2,
        USER_TIPS = 10,
        USER_NAME = 25,
        ZHANDUI = 29,
        ZHANDUI_TIPS = 28,
        
        JUNTUAN = 50,
        JUNTUAN_TIPS = 48,

        CHANGE = 53,
        REFLESH = 3
    }
}
