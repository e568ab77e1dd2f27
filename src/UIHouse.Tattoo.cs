/*
 * Runs the house screen's dog tattoo mode, plus a few shop and task helpers. Entering the mode
 * hides the other windows and saves the pet's current body material. It then fills the goods list
 * with pattern items, building them over several frames the first time and reusing them after
 * that. Clicking an item swaps a decal or plain material onto the pet's skinned meshes. Five
 * sliders, which can also be dragged through screen-space hit boxes in cpb_list, set the decal's
 * offset and tint. Confirming sends the choice to the server, while cancelling or closing puts the
 * saved material back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

public partial class UIHouse : UIBase
{
    #region function
    #region MainUI function
    #region shop function
    private void CloseCurStateByShopState(SHOP_STATE state)
    {
        // Puts only the tab being closed back into its empty sub-state; shop states not listed
        // here fall through and nothing is reset.
        switch (state)
        {
            case SHOP_STATE.Care_State:
                ChangeShopCareState(SHOP_CARE_STATE.Empty_State);
                break;
            case SHOP_STATE.Cloth_State:
                ChangeShopClothState(SHOP_CLOTH_STATE.Empty_State);
                break;
            case SHOP_STATE.Furni_State:
                ChangeShopFurniState(SHOP_FURNI_STATE.Empty_State);
                break;
            case SHOP_STATE.Diamond_State:
                ChangeShopDiamondState(SHOP_DIAMOND_STATE.Empty_State);
                break;
        }
    }

    private void OpenCloseShopWindow(bool isshow)
    {
        ShopWindow.uiPanelBase.StartTransition(isshow ? UIPanelManager.SHOW_MODE.ACTIVE : UIPanelManager.SHOW_MODE.INACTIVE);
    }

    /// <summary>
    /// Rebuilds all four shop caches with ten empty per-page item lists each and zeroes their load
    /// flags, so every index from 0 to 9 must exist in the flag and page arrays.
    /// </summary>
    public void ClearAllShopData()
    {
        shopcare_list.Clear();
        shopfurni_list.Clear();
        shopcloth_list.Clear();
        shopdiamond_list.Clear();
        // The care shop also resets its page index and page count, which the other three shops do
        // not track here.
        for (int j = 0; j < 10; ++j)
        {
            shopcare_list.Add(new List<UIListItemContainer>());
            shopcare_isload[j] = 0;
            shopcare_pageindex[j] = 0;
            shopcare_PageNum[j] = 0;
            shopfurni_list.Add(new List<UIListItemContainer>());
            shopfurni_isload[j] = 0;
            shopcloth_list.Add(new List<UIListItemContainer>());
            shopcloth_isload[j] = 0;
            shopdiamond_list.Add(new List<UIListItemContainer>());
            shopdiamond_isload[j] = 0;
        }
    }
    #endregion

    #region dot tattoo function
    /// <summary>
    /// Finds the tattoo window and its five sliders by object name; CreatePatternSlider and
    /// ColorPaletteInit use these fields later, so this must run first.
    /// </summary>
    private void LoadTattooPatternt()
    {
        TaTTooWindow = GameObject.Find("TaTToo Window").GetComponent<UIPanel>();
        PatternSlider_X = HelperTool.FindChildTransform(TaTTooWindow.gameObject, "Pattern_Slider_X").GetComponent<UISlider>();
        PatternSlider_Y = HelperTool.FindChildTransform(TaTTooWindow.gameObject, "Pattern_Slider_Y").GetComponent<UISlider>();
        PatternSlider_R = HelperTool.FindChildTransform(TaTTooWindow.gameObject, "Pattern_Slider_R").GetComponent<UISlider>();
        PatternSlider_G = HelperTool.FindChildTransform(TaTTooWindow.gameObject, "Pattern_Slider_G").GetComponent<UISlider>();
        PatternSlider_B = HelperTool.FindChildTransform(TaTTooWindow.gameObject, "Pattern_Slider_B").GetComponent<UISlider>();

        // A true flag makes the next CreatePatternInstructItem build the item list from scratch
        // instead of reusing cached items.
        PatternItemListFlag = true;
        PatternItemList = new List<UIListItemContainer>();
    }

    /// <summary>
    /// Entry point for the tattoo mode: focuses the camera on one dog, hides the other windows, and
    /// in the house scene passes false to RemoveORAddOhterDog; ClearTattoFun later passes true when
    /// the mode closes.
    /// </summary>
    private void Fun_Map_Beauty()
    {
        DogsCameraContorl.instance.IsCameraMoveDirectly = true;
        OpCloseOneDogFocusMood(true);
        ShowHideAllWindow(false);
        if ((int)newGameMain.instance.curScene == (int)newGameMain.GameScene._GAMEHOUSE)
            newGameMain.instance.RemoveORAddOhterDog(false);

        ShowPatternListUI();
        ExceptionWindowShow(CatsGameDefines.TatooShop_NOTE, false);
        newGameMain.instance.selectDogManager.alteravatar.ShowPetPart();
    }

    public void ShowPatternListUI()
    {
        // -1 means nothing has been picked yet; ComfirmTattooFun sends any ID that is not above
        // zero with a blank position string.
        mCurrentPatternID = -1;//default value
        PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.ACTIVE);

        // The common return button calls ColseTattTooFun, which restores the saved material before
        // leaving the mode.
        CommonReturnBtnShow(ColseTattTooFun);
        ChangeShowState(SHOW_STATE.DogTattoo_State);

        ResetBottomFrameSideObj(true);
        // The bottom frame's cancel and confirm buttons are bound by method name, so renaming
        // CancelChoosenPattern or PatternConfirmMaterial breaks them without a compile error.
        SetBottomFrameSideMethod("CancelChoosenPattern", "PatternConfirmMaterial");

        SetBottomFrameShowText(CatsGameDefines.ResetClothBuyText, CatsGameDefines.BuyShowText);
        ShowHideBottomFrameObj(false);

        // Started by name, so the coroutine can also be stopped by that name string.
        StartCoroutine("CreatePatternInstructItem");

        // The first skinned renderer's material is taken as the untattooed look; cancel and close
        // copy it back onto the body parts.
        SkinnedMeshRenderer[] tempMeshRenderer = newGameMain.instance.selectPetModel.GetComponentsInChildren<SkinnedMeshRenderer>();
        mPatternOldMaterial = tempMeshRenderer[0].sharedMaterial;
    }

    /// <summary>
    /// Takes the dog's clothes off, then adds pattern items to good_list, yielding one frame
    /// between steps so a large pattern list does not stall a single frame.
    /// </summary>
    private IEnumerator CreatePatternInstructItem()
    {
        newGameMain.instance.selectDogManager.alteravatar.PutOffAllClothForWashing();
        yield return 1;
        ShowHideBottomFrameObj(false);
        // First run: builds the "no tattoo" item and then one item per PtPatternInfoConfig entry,
        // and caches them all in PatternItemList.
        if (PatternItemListFlag)
        {
            if (PatternItem == null)
                PatternItem = Resources.Load("New Prefab/LittleSquareItem/pattern_item");

            yield return 1;

            // The pattern_0 item removes the tattoo; PatternItemClick checks for the "pattern_0"
            // data string and applies a plain material instead of a decal.
            GameObject tempPatternPicGO = HelperTool.NewGameObject("New Prefab/LittleSquareItem/pattern_0");
            yield return 1;
            UIListItemContainer originalItem = tempPatternPicGO.GetComponent<UIListItemContainer>();
            HelperTool.FindChildGameObject(tempPatternPicGO, "name").GetComponent<SpriteText>().Text = CatsGameDefines.NoTattoo_Btn_Show_Text;
            UIButton originalbutton = HelperTool.FindChildGameObject(tempPatternPicGO, "pic").GetComponent<UIButton>();
            originalbutton.scriptWithMethodToInvoke = this;
            originalbutton.methodToInvoke = "PatternItemClick";
            originalbutton.data = "pattern_0";
            PatternItemList.Add(originalItem);

            // The state can change while the coroutine waits between frames; after the player has
            // left the tattoo view, items are still built and cached but no longer added to the
            // visible list.
            if (UIHouse.cur_showstate == UIHouse.SHOW_STATE.DogTattoo_State)
                good_list.AddItem(originalItem);

            yield return 1;

            foreach (PtPatternInfoConfig.PatternInfo patterninfo in PtPatternInfoConfig.patternInfoList)
            {
                // The preview texture object is loaded by the pattern's name and placed inside a
                // fresh list item at a fixed local offset of (0, 20, -15).
                GameObject tattooTexturs = HelperTool.NewGameObject("New Prefab/pattern/" + patterninfo.PatternName);
                yield return 1;
                GameObject tempGO = (GameObject)Instantiate(PatternItem);
                tattooTexturs.transform.parent = tempGO.transform;
                yield return 1;
                UIListItemContainer patternItem = tempGO.GetComponent<UIListItemContainer>();
                tattooTexturs.transform.localPosition = new Vector3(0, 20, -15);
                Transform[] childrenTransform = tempGO.GetComponentsInChildren<Transform>();
                UIButton tempUIButton = HelperTool.FindChildTransform(childrenTransform, "pic").GetComponent<UIButton>();
                SpriteText patternPriceText = HelperTool.FindChildTransform(childrenTransform, "price").GetComponent<SpriteText>();
                SpriteText patternNameText = HelperTool.FindChildTransform(childrenTransform, "name").GetComponent<SpriteText>();

                patternNameText.Text = " +" + patterninfo.UpgradCharm;
                // A cash price above zero flips the currency icon to state 1 and shows that price;
                // otherwise the gold price is shown. For example, a cash price of 0 and a gold
                // price of 300 shows "300" with the icon left in its default state.
                if (GameData.instance.PatternMallList[patterninfo.PatternID].CurrCashPrice > 0)
                {
                    HelperTool.FindChildTransform(childrenTransform, "Icon").GetComponent<UIStateToggleBtn>().SetState(1);
                    patternPriceText.Text = GameData.instance.PatternMallList[patterninfo.PatternID].CurrCashPrice.ToString();
                }
                else
                {
                    patternPriceText.Text = GameData.instance.PatternMallList[patterninfo.PatternID].CurrGoldPrice.ToString();
                }
                tempUIButton.scriptWithMethodToInvoke = this;
                tempUIButton.methodToInvoke = "PatternItemClick";
                // The pattern name stored in data is used by PatternItemClick both to look up the
                // pattern ID and to build the texture resource path.
                tempUIButton.data = patterninfo.PatternName;
                if (UIHouse.cur_showstate == UIHouse.SHOW_STATE.DogTattoo_State)
                    good_list.AddItem(patternItem);

                yield return 1;

                PatternItemList.Add(patternItem);
            }

            // Cleared only after the whole loop has finished, so leaving the screen mid-build
            // still caches the full list for later visits.
            PatternItemListFlag = false;
        }
        else
        {
            // Later runs only re-add the cached items, and stop at the first frame where the view
            // is no longer the tattoo state.
            foreach (UIListItemContainer picContainer in PatternItemList)
            {
                if (UIHouse.cur_showstate == UIHouse.SHOW_STATE.DogTattoo_State)
                    good_list.AddItem(picContainer);
                else
                    break;

                yield return 1;
            }
        }
    }

    /// <summary>
    /// Puts every list item's "pic" toggle back to state 0, reactivating any item whose toggle was
    /// in another state.
    /// </summary>
    private void ClearPatternBgState()
    {
        UIScrollList tempScrollList = PatternScrollList.GetComponent<UIScrollList>();
        for (int i = 0; i < tempScrollList.Count; i++)
        {
            IUIListObject item = tempScrollList.GetItem(i);
            if (item.transform.FindChild("pic").GetComponent<UIStateToggleBtn>().StateNum != 0)
            {
                item.gameObject.SetActive(true);
                item.transform.FindChild("pic").GetComponent<UIStateToggleBtn>().SetToggleState(0);
            }
        }
    }

    /// <summary>
    /// Bottom-frame confirm handler; it opens the same purchase prompt used when an already
    /// selected item is clicked again.
    /// </summary>
    public void PatternConfirmMaterial(UIButton Button)
    {
        ComfirmTattooNote();
    }

    /// <summary>
    /// The first call measures the five sliders' screen-space hit boxes into cpb_list in the order
    /// R, G, B, X, Y; cur_cpb_color later indexes this list. Later calls only move every slider
    /// back to its centre value of 0.5.
    /// </summary>
    private void ColorPaletteInit()
    {
        if (ColorPaletteInitFlag)
        {
            PatternSlider_R.Value = 0.5f;
            PatternSlider_G.Value = 0.5f;
            PatternSlider_B.Value = 0.5f;
            PatternSlider_X.Value = 0.5f;
            PatternSlider_Y.Value = 0.5f;
        }
        else
        {
            ColorPaletteInitFlag = true;

            int top, down, left, right, center;
            // Widths and heights are in UI units for a 768-pixel-high layout, so they are scaled
            // by Screen.height/768. At 1536 pixels high, a slider 200 units wide gives left = 100
            // * 1536 / 768 = 200 pixels.
            int height = Screen.height;
            cpb_list = new List<ColorPaletteBorder>();

            Vector3 screenPos = EZGUI_Camera.WorldToScreenPoint(PatternSlider_R.transform.position);
            center = (int)screenPos.x;
            top = (int)(screenPos.y + PatternSlider_R.height / 2 * (float)height / 768f);
            // G and B reuse R's top and down values because the code treats the three colour
            // sliders as one row.
            down = (int)(screenPos.y - PatternSlider_R.height / 2 * (float)height / 768f - 35);
            left = (int)(PatternSlider_R.width / 2) * height / 768;
            // The inner bound is pulled in by stopKnobFromEdge, so the knob's travel range is
            // narrower than the area that catches clicks.
            right = (int)(PatternSlider_R.width / 2 - PatternSlider_R.stopKnobFromEdge) * height / 768;
            ColorPaletteBorder tempColorPaletteBorder = new ColorPaletteBorder(center - left, center + left, center - right, center + right, top, down, true, PatternSlider_R);
            cpb_list.Add(tempColorPaletteBorder);

            screenPos = EZGUI_Camera.WorldToScreenPoint(PatternSlider_G.transform.position);
            center = (int)screenPos.x;
            left = (int)(PatternSlider_G.width / 2) * height / 768;
            right = (int)(PatternSlider_G.width / 2 - PatternSlider_G.stopKnobFromEdge) * height / 768;
            tempColorPaletteBorder = new ColorPaletteBorder(center - left, center + left, center - right, center + right, top, down, true, PatternSlider_G);
            cpb_list.Add(tempColorPaletteBorder);

            screenPos = EZGUI_Camera.WorldToScreenPoint(PatternSlider_B.transform.position);
            center = (int)screenPos.x;
            left = (int)(PatternSlider_B.width / 2) * height / 768;
            right = (int)(PatternSlider_B.width / 2 - PatternSlider_B.stopKnobFromEdge) * height / 768;
            tempColorPaletteBorder = new ColorPaletteBorder(center - left, center + left, center - right, center + right, top, down, true, PatternSlider_B);
            cpb_list.Add(tempColorPaletteBorder);

            screenPos = EZGUI_Camera.WorldToScreenPoint(PatternSlider_X.transform.position);
            center = (int)screenPos.x;
            top = (int)(screenPos.y + PatternSlider_X.height / 2 * (float)height / 768f + 10);
            down = (int)(screenPos.y - PatternSlider_X.height / 2 * (float)height / 768f - 40);
            left = (int)(PatternSlider_X.width / 2) * height / 768;
            // The X slider passes the same half-width for both the outer and inner bounds, with no
            // knob inset.
            tempColorPaletteBorder = new ColorPaletteBorder(center - left, center + left, center - left, center + left, top, down, true, PatternSlider_X);
            cpb_list.Add(tempColorPaletteBorder);

            // The Y slider is stored with direct false and its axes swapped: its span runs along
            // screen y, and its top and down bounds are taken from screen x.
            screenPos = EZGUI_Camera.WorldToScreenPoint(PatternSlider_Y.transform.position);
            center = (int)screenPos.y;
            top = (int)(screenPos.x + PatternSlider_Y.height / 2 * (float)height / 768f + 40);
            down = (int)(screenPos.x - PatternSlider_Y.height / 2 * (float)height / 768f) - 10;
            left = (int)(PatternSlider_Y.width / 2) * height / 768;
            tempColorPaletteBorder = new ColorPaletteBorder(center - left, center + left, center - left, center + left, top, down, false, PatternSlider_Y);
            cpb_list.Add(tempColorPaletteBorder);
        }
    }

    /// <summary>
    /// Turns mouse drags on the palette into slider values. It does nothing while SetPaletteFlag is
    /// set, which DestroyPatternSlider does and CreatePatternSlider clears.
    /// </summary>
    private void SetColorPaletteUpdate()
    {
        if (SetPaletteFlag)
            return;

        // cpb_btn_flag true means the code is waiting for a press; a press inside a hit box sets
        // the first value and switches to drag mode until the button is released.
        if (cpb_btn_flag)
        {
            if (GameInput.GetMouseButtonDown(0) && isRayColColorPalette())
            {
                cpb_btn_flag = false;
                SetColorPaletteColor(cur_cpb_color, GameInput.mousePosition);
            }
        }
        else
        {
            if (GameInput.GetMouseButtonUp(0))
                cpb_btn_flag = true;
            else
                SetColorPaletteColor(cur_cpb_color, GameInput.mousePosition);
        }
    }

    /// <summary>
    /// Reads the pointer along the slider's axis (x when direct, y otherwise), clamps it to the
    /// stored min and max, and divides by len. For example, with min 400 and len 200, x 450 gives a
    /// value of 0.25, and any x below 400 gives 0.
    /// </summary>
    private void SetColorPaletteColor(int cur_palette, Vector3 posi)
    {

        ColorPaletteBorder cpb_item = cpb_list[cur_palette];
        float temp_posi = cpb_item.direct ? posi.x : posi.y;
        if (temp_posi < cpb_item.min)
            temp_posi = cpb_item.min;
        else if (temp_posi > cpb_item.max)
            temp_posi = cpb_item.max;

        cpb_item.colorpalette.Value = (temp_posi - cpb_item.min) / cpb_item.len;
    }

    /// <summary>
    /// Returns the first cpb_list box that holds the pointer and records its index in
    /// cur_cpb_color. The checks are strict, so a pointer exactly on an edge misses.
    /// </summary>
    private bool isRayColColorPalette()
    {
        Vector3 posi = GameInput.mousePosition;
        for (int i = 0; i < cpb_list.Count; i++)
        {
            // Vertical boxes (direct false) compare x against down/top and y against left/right,
            // matching how the Y slider's bounds were built.
            if (cpb_list[i].direct)
            {
                if (posi.y > cpb_list[i].down && posi.y < cpb_list[i].top && posi.x > cpb_list[i].left && posi.x < cpb_list[i].right)
                {
                    cur_cpb_color = i;
                    return true;
                }
            }
            else
            {
                if (posi.x > cpb_list[i].down && posi.x < cpb_list[i].top && posi.y > cpb_list[i].left && posi.y < cpb_list[i].right)
                {
                    cur_cpb_color = i;
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Undoes the preview: hides the slider window and copies the saved material back onto the body
    /// renderers. The head, eye and "other" meshes are left alone except for the head's own slot.
    /// </summary>
    public void CancelChoosenPattern(UIButton button)
    {
        this.CheckIfSelect(button);

        DestroyPatternSlider();

        SkinnedMeshRenderer[] tempMeshRenderer = newGameMain.instance.selectPetModel.GetComponentsInChildren<SkinnedMeshRenderer>();

        for (int i = 0; i < tempMeshRenderer.Length; i++)
        {
            // Eye and "other" meshes are never changed by the preview, so they are skipped here
            // too.
            if (tempMeshRenderer[i].gameObject.name != "dog_head" && tempMeshRenderer[i].gameObject.name != "dog_eye" && tempMeshRenderer[i].gameObject.name != "dog_other")
            {
                tempMeshRenderer[i].sharedMaterial = mPatternOldMaterial;
            }
            if (tempMeshRenderer[i].gameObject.name == "dog_head")
            {
                // Heads with two material slots keep the body material in slot 1 for the three
                // named head materials and in slot 0 for all others. A new array is assigned
                // because changing an element of the returned sharedMaterials array does not
                // update the renderer.
                if (tempMeshRenderer[i].sharedMaterials.Length == 2)
                {
                    Material[] tempMatetials = new Material[2];
                    if (tempMeshRenderer[i].sharedMaterial.name == "dog_shih_tzu_a" || tempMeshRenderer[i].sharedMaterial.name == "dog_tibetanmastiffx_a" || tempMeshRenderer[i].sharedMaterial.name == "dog_tibetanmastiff_snow_a")
                    {
                        tempMatetials[1] = mPatternOldMaterial;
                        tempMatetials[0] = tempMeshRenderer[i].sharedMaterials[0];
                    }
                    else
                    {
                        tempMatetials[0] = mPatternOldMaterial;
                        tempMatetials[1] = tempMeshRenderer[i].sharedMaterials[1];
                    }
                    tempMeshRenderer[i].sharedMaterials = tempMatetials;
                }
                if (tempMeshRenderer[i].sharedMaterials.Length == 1)
                {
                    tempMeshRenderer[i].sharedMaterial = mPatternOldMaterial;
                }
            }
        }

        ShowHideCommonReturn(true);
    }

    /// <summary>
    /// Clicking an already selected item opens the purchase prompt; any other click looks up the
    /// pattern ID from the item's name and previews that pattern on the pet.
    /// </summary>
    public void PatternItemClick(UIButton button)
    {
        if (this.CheckIfSelect(button))
        {
            ComfirmTattooNote();
            return;
        }

        mCurrentPatternID = PtPatternInfoConfig.GetPatternItemID((string)button.data);

        DestroyPatternSlider();

        // The "no tattoo" choice uses an unlit material that carries the mesh's own main texture,
        // so the preview shows the bare coat and no slider is shown.
        if ((string)button.data == "pattern_0")
        {
            patternMaterial = new Material(Shader.Find("Unlit/Texture"));
            SkinnedMeshRenderer[] mSkinnedMeshRenderers = newGameMain.instance.selectPetModel.GetComponentsInChildren<SkinnedMeshRenderer>();
            for (int i = 0; i < mSkinnedMeshRenderers.Length; i++)
            {
                if (mSkinnedMeshRenderers[i].gameObject.name != "dog_head" && mSkinnedMeshRenderers[i].gameObject.name != "dog_eye" && mSkinnedMeshRenderers[i].gameObject.name != "dog_other")
                {
                    Texture tempTexture = mSkinnedMeshRenderers[i].sharedMaterial.mainTexture;
                    // One patternMaterial instance is shared by all body renderers, so later
                    // SetTexture calls in this loop change the same material.
                    mSkinnedMeshRenderers[i].sharedMaterial = patternMaterial;
                    mSkinnedMeshRenderers[i].sharedMaterial.SetTexture("_MainTex", tempTexture);
                }

                if (mSkinnedMeshRenderers[i].gameObject.name == "dog_head")
                {
                    if (mSkinnedMeshRenderers[i].sharedMaterials.Length == 2)
                    {
                        Material[] tempMatetials = new Material[2];
                        if (mSkinnedMeshRenderers[i].sharedMaterial.name != "dog_shih_tzu_a" && mSkinnedMeshRenderers[i].sharedMaterial.name != "dog_tibetanmastiffx_a" && mSkinnedMeshRenderers[i].sharedMaterial.name != "dog_tibetanmastiff_snow_a")
                        {
                            tempMatetials[0] = patternMaterial;
                            tempMatetials[1] = mSkinnedMeshRenderers[i].sharedMaterials[1];
                        }
                        else
                        {
                            tempMatetials[0] = mSkinnedMeshRenderers[i].sharedMaterials[0];
                            tempMatetials[1] = patternMaterial;
                        }
                        mSkinnedMeshRenderers[i].sharedMaterials = tempMatetials;

                    }
                    if (mSkinnedMeshRenderers[i].sharedMaterials.Length == 1)
                    {
                        mSkinnedMeshRenderers[i].sharedMaterial = patternMaterial;
                    }
                }
            }

            ShowHideCommonReturn(true);
            // No slider window opens for this choice, so the confirm and cancel buttons are turned
            // on directly.
            ShowHideComFirmCancelobj(true);

        }
        else
        {
            // Opens the slider window and hooks its delegates before the decal material exists;
            // the slider callbacks write to patternMaterial.
            CreatePatternSlider();

            // The decal shader takes the coat as _MainTex, the pattern as _DecalTex, and a tint in
            // _Color.
            patternMaterial = new Material(Shader.Find("NewDecal"));

            Texture tempTexture = HelperTool.CreateTexture2DRes("01_Arts/pattern/" + button.data);
            SkinnedMeshRenderer[] mSkinnedMeshRenderers = newGameMain.instance.selectPetModel.GetComponentsInChildren<SkinnedMeshRenderer>();
            for (int i = 0; i < mSkinnedMeshRenderers.Length; i++)
            {
                if (mSkinnedMeshRenderers[i].gameObject.name != "dog_head" && mSkinnedMeshRenderers[i].gameObject.name != "dog_eye" && mSkinnedMeshRenderers[i].gameObject.name != "dog_other")
                {
                    Texture tempPatternTexture = mSkinnedMeshRenderers[i].sharedMaterial.mainTexture;
                    mSkinnedMeshRenderers[i].sharedMaterial = patternMaterial;
                    mSkinnedMeshRenderers[i].sharedMaterial.SetTexture("_MainTex", tempPatternTexture);
                    mSkinnedMeshRenderers[i].sharedMaterial.SetTexture("_DecalTex", tempTexture);
                }

                if (mSkinnedMeshRenderers[i].gameObject.name == "dog_head")
                {
                    if (mSkinnedMeshRenderers[i].sharedMaterials.Length == 2)
                    {
                        Material[] tempMatetials = new Material[2];
                        if (mSkinnedMeshRenderers[i].sharedMaterial.name == "dog_shih_tzu_a" || mSkinnedMeshRenderers[i].sharedMaterial.name == "dog_tibetanmastiffx_a" || mSkinnedMeshRenderers[i].sharedMaterial.name == "dog_tibetanmastiffx_a" || mSkinnedMeshRenderers[i].sharedMaterial.name == "dog_tibetanmastiff_snow_a")
                        {
                            tempMatetials[1] = patternMaterial;
                            tempMatetials[0] = mSkinnedMeshRenderers[i].sharedMaterials[0];
                        }
                        else
                        {
                            tempMatetials[0] = patternMaterial;
                            tempMatetials[1] = mSkinnedMeshRenderers[i].sharedMaterials[1];
                        }
                        mSkinnedMeshRenderers[i].sharedMaterials = tempMatetials;
                    }
                    if (mSkinnedMeshRenderers[i].sharedMaterials.Length == 1)
                    {
                        mSkinnedMeshRenderers[i].sharedMaterial = patternMaterial;
                    }
                }
            }
            // Slider 0.5 means no offset; X moves the decal the same way and Y the opposite way.
            // For example, X 0.7 and Y 0.7 give an offset of (0.2, -0.2). This sets the starting
            // offset and tint before any slider moves.
            patternMaterial.SetTextureOffset("_DecalTex", new Vector2(PatternSlider_X.Value - 0.5f, 0.5f - PatternSlider_Y.Value));
            patternMaterial.SetVector("_Color", new Vector4(PatternSlider_R.Value, PatternSlider_G.Value, PatternSlider_B.Value, 1.0f));
        }
    }

    /// <summary>
    /// Shared exit path for close and confirm: restores the scene's other dogs, hides the player
    /// controls, clears the goods list, puts clothes back on unless clothes are set to hidden,
    /// rebuilds the combined mesh, and shows the windows again.
    /// </summary>
    private void ClearTattoFun()
    {
        ChangeShowState(SHOW_STATE.Empty_State);
        if ((int)newGameMain.instance.curScene == (int)newGameMain.GameScene._GAMEHOUSE)
            newGameMain.instance.RemoveORAddOhterDog(true);
        PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.INACTIVE);

        ResetBottomFrameSideObj(false);
        if (LastCheckIfRb != null)
            LastCheckIfRb.Value = false;
        good_list.ClearList(false);
        if (!GameData.instance.IsClothInVisable)
            newGameMain.instance.selectDogManager.alteravatar.PutOnAllClothForWashing();
        newGameMain.instance.selectDogManager.alteravatar.CombineMesh();

        ShowHideAllWindow(true);

        DestroyPatternSlider();
        OpCloseOneDogFocusMood(false);
        Reset_CommonReturn();
    }

    /// <summary>
    /// Return-button handler: copies the saved material back using the same slot rules as
    /// CancelChoosenPattern, then leaves the mode.
    /// </summary>
    private void ColseTattTooFun()
    {
        SkinnedMeshRenderer[] tempMeshRenderer = newGameMain.instance.selectPetModel.GetComponentsInChildren<SkinnedMeshRenderer>();
        if (mPatternOldMaterial != null)
            Debuger.Log(mPatternOldMaterial.name);
        else
        {
        }
        for (int i = 0; i < tempMeshRenderer.Length; i++)
        {
            if (tempMeshRenderer[i].gameObject.name != "dog_head" && tempMeshRenderer[i].gameObject.name != "dog_eye" && tempMeshRenderer[i].gameObject.name != "dog_other")
                tempMeshRenderer[i].sharedMaterial = mPatternOldMaterial;

            if (tempMeshRenderer[i].gameObject.name == "dog_head")
            {
                if (tempMeshRenderer[i].sharedMaterials.Length == 2)
                {
                    Material[] tempMatetials = new Material[2];
                    if (tempMeshRenderer[i].sharedMaterial.name == "dog_shih_tzu_a" || tempMeshRenderer[i].sharedMaterial.name == "dog_tibetanmastiffx_a" || tempMeshRenderer[i].sharedMaterial.name == "dog_tibetanmastiff_snow_a")
                    {
                        tempMatetials[1] = mPatternOldMaterial;
                        tempMatetials[0] = tempMeshRenderer[i].sharedMaterials[0];
                    }
                    else
                    {
                        tempMatetials[0] = mPatternOldMaterial;
                        tempMatetials[1] = tempMeshRenderer[i].sharedMaterials[1];
                    }
                    tempMeshRenderer[i].sharedMaterials = tempMatetials;
                }
                if (tempMeshRenderer[i].sharedMaterials.Length == 1)
                {
                    tempMeshRenderer[i].sharedMaterial = mPatternOldMaterial;
                }
            }
        }
        ClearTattoFun();
    }

    /// <summary>
    /// The control window stays hidden while the purchase prompt is open; CancelTattooBuy shows it
    /// again and ComfirmTattooFun runs if the player accepts.
    /// </summary>
    private void ComfirmTattooNote()
    {
        PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.INACTIVE);
        MyExceptionManager.instance.NoteAccountBuyPattern(mCurrentPatternID, ComfirmTattooFun, CancelTattooBuy);
    }

    private void CancelTattooBuy()
    {
        PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.ACTIVE);
    }

    private void ComfirmTattooFun()
    {
        // IDs above zero are real patterns and go through the CheckPatternAcc check first; other
        // IDs, including the -1 default, are sent with a blank position.
        if (mCurrentPatternID > 0)
        {
            if (MyExceptionManager.instance.CheckPatternAcc(mCurrentPatternID))
            {
                // Sends five comma-separated numbers: x offset, y offset, R, G, B. Invariant
                // culture keeps the decimal point from turning into a comma on some locales, which
                // would break the list. For example, sliders X 0.75, Y 0.5, R 1, G 0.5, B 0 give
                // "0.25,0,1,0.5,0".
                string posstr = (PatternSlider_X.Value - 0.5f).ToString(CultureInfo.InvariantCulture) + "," + (0.5f - PatternSlider_Y.Value).ToString(CultureInfo.InvariantCulture) + "," + PatternSlider_R.Value.ToString(CultureInfo.InvariantCulture) + "," + PatternSlider_G.Value.ToString(CultureInfo.InvariantCulture) + "," + PatternSlider_B.Value.ToString(CultureInfo.InvariantCulture);
                NetControl.instance.netbase.DogDrawPattern(newGameMain.instance.selectDogManager.dog_id, 99004, " ", 1, mCurrentPatternID, posstr);
            }
            else
            {
                // A failed check returns to the picker with the preview still applied, without
                // sending or leaving the mode.
                PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.ACTIVE);
                return;
            }
        }
        else
        {
            NetControl.instance.netbase.DogDrawPattern(newGameMain.instance.selectDogManager.dog_id, 99004, " ", 1, mCurrentPatternID, " ");
        }
        ClearTattoFun();
    }

    /// <summary>
    /// Wires the sliders to the live material updates, hides the return button, moves the tattoo
    /// window on screen, prepares the palette hit boxes, and enables drag input.
    /// </summary>
    private void CreatePatternSlider()
    {
        PatternSlider_X.SetValueChangedDelegate(PatternSlinderValueChange);
        PatternSlider_Y.SetValueChangedDelegate(PatternSlinderValueChange);

        PatternSlider_R.SetValueChangedDelegate(PatternSlinderColorChange);
        PatternSlider_G.SetValueChangedDelegate(PatternSlinderColorChange);
        PatternSlider_B.SetValueChangedDelegate(PatternSlinderColorChange);

        ShowHideCommonReturn(false);
        OpCloseTaTTooWindow(true);
        ColorPaletteInit();
        SetPaletteFlag = false;
    }

    /// <summary>
    /// Reverses CreatePatternSlider's window and input steps; the slider delegates stay attached.
    /// </summary>
    private void DestroyPatternSlider()
    {
        OpCloseTaTTooWindow(false);
        SetPaletteFlag = true;
    }

    /// <summary>
    /// Both handlers read all the sliders again, not just the one that changed, so they stay in
    /// step with drags applied through SetColorPaletteColor.
    /// </summary>
    public void PatternSlinderValueChange(IUIObject obj)
    {
        patternMaterial.SetTextureOffset("_DecalTex", new Vector2(PatternSlider_X.Value - 0.5f, 0.5f - PatternSlider_Y.Value));
    }

    public void PatternSlinderColorChange(IUIObject obj)
    {
        patternMaterial.SetVector("_Color", new Vector4(PatternSlider_R.Value, PatternSlider_G.Value, PatternSlider_B.Value, 1.0f));
    }

    private void ShowHideComFirmCancelobj(bool isshow)
    {
        ShowHideBottomFrameObj(isshow);
    }

    /// <summary>
    /// The window is hidden by moving it to local y 1000, not by deactivating it, so its sliders
    /// and their screen positions stay valid.
    /// </summary>
    private void OpCloseTaTTooWindow(bool isshow)
    {
        if (isshow)
        {
            ShowHideComFirmCancelobj(true);
            TaTTooWindow.transform.localPosition = Vector3.zero;
        }
        else
        {
            ShowHideComFirmCancelobj(false);
            TaTTooWindow.transform.localPosition = new Vector3(0, 1000, 0);
        }
    }
    #endregion
    #endregion

    #region shop function
    /// <summary>
    /// Puts the free diamond button into the same radio group as the first L2Type button and gives
    /// it the same change handler, so selecting it clears the other type buttons.
    /// </summary>
    private void FreeDiamondRadioBtnSetting()
    {
        freeDiamondRadioBtn.SetGroup(UIL2TypeWindow.instance.L2Type_rb[0].radioGroup);
        freeDiamondRadioBtn.SetValueChangedDelegate(UIL2TypeWindow.instance.RadioBtnChangeStateFunction);
        freeDiamondRadioBtn.name = "freediamond";
    }

    /// <summary>
    /// The tutorial is told about the current show state and the new task state before task_state
    /// is updated.
    /// </summary>
    private void ChangeTaskState(UI_TASK_STATE state)
    {
        UITutorial.instance.TutorialTrigger((int)cur_showstate, (int)state);
        task_state = state;
    }
    #endregion
    #endregion
}
