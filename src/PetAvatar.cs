/*
 * Keeps at most one worn cloth per body part on a pet. ChangeAvatar toggles a cloth, and TakeOff
 * undoes everything ChangeAvatar did: the model, the equip list entry and the house UI mark. Every
 * change ends by recombining the pet's meshes. mWornDict is the only record of what is worn;
 * hiding and showing clothes for washing uses it, and so does ShowPetPart, which must skip cloth
 * meshes. The equip list is edited only for the player's own pet.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;

/// <summary>
/// 宠物的换装（AllPetManager.alteravatar）：每个部位穿一件衣服，穿脱同步到宠物的装备列表和换装界面。
/// 衣服模型在 01_Arts/Dress/部位/衣服名。
/// </summary>
public class PetAvatar
{
    class WornCloth
    {
        public int GoodsID;
        public string UniqueID;
        public GameObject ClothObj;
    }

    GameObject mPet;
    AllPetManager mPetManager;
    //部位(BagClass) -> 穿着的衣服
    Dictionary<string, WornCloth> mWornDict = new Dictionary<string, WornCloth>();

    public PetAvatar(GameObject pet, AllPetManager petmanager)
    {
        mPet = pet;
        mPetManager = petmanager;
    }

    //点一件衣服：这个部位穿着的就是它则脱下，否则换上它
    public void ChangeAvatar(int goodsid, string unique)
    {
        GoodsManager.ClothItem item = GoodsManager.instance.Cloth_GetDictInfo(goodsid);
        // The key is BagClass in lower case, and the model folder capitalises only its first
        // letter. For example, BagClass "HAT" gives the key "hat" and the folder "Hat".
        string part = item.BagClass.ToLower();
        WornCloth old;
        bool puton = true;
        if (mWornDict.TryGetValue(part, out old))
        {
            // Whatever is on this part comes off first. Clicking the same item again (same
            // UniqueID) leaves the part empty instead of putting it back on.
            puton = old.UniqueID != unique;
            TakeOff(part, old);
        }
        if (puton)
        {
            WornCloth cloth = new WornCloth();
            cloth.GoodsID = goodsid;
            cloth.UniqueID = unique;
            cloth.ClothObj = HelperTool.NewGameObject("01_Arts/Dress/" + char.ToUpper(part[0]) + part.Substring(1) + "/" + item.GoodsName);
            if (cloth.ClothObj != null)
                HelperTool.PutGameObjectToParent(mPet, cloth.ClothObj);
            // The cloth is recorded even when its model failed to load, so the equip list and the
            // UI still follow the click.
            mWornDict[part] = cloth;

            PtCntUserDogEquipInfo equip = new PtCntUserDogEquipInfo();
            equip.EquipID = goodsid;
            equip.UniqueID = unique;
            PtCntUserDogEquipList equiplist = EquipList();
            if (equiplist != null)
                equiplist.Add(equip);
            if (UIHouse.instance != null)
                UIHouse.instance.SetUsedOrNotUse(true, goodsid, unique);
        }
        // Runs on every click, including one that only takes a cloth off.
        CombineMesh();
    }

    void TakeOff(string part, WornCloth cloth)
    {
        if (cloth.ClothObj != null)
            Object.Destroy(cloth.ClothObj);
        mWornDict.Remove(part);

        PtCntUserDogEquipList equiplist = EquipList();
        if (equiplist != null)
        {
            for (int i = 0; i < equiplist.Count; i++)
            {
                if (((PtCntUserDogEquipInfo)equiplist[i]).UniqueID == cloth.UniqueID)
                {
                    // Only the first entry with this UniqueID is removed.
                    equiplist.RemoveAt(i);
                    break;
                }
            }
        }
        if (UIHouse.instance != null)
            UIHouse.instance.SetUsedOrNotUse(false, cloth.GoodsID, cloth.UniqueID);
    }

    //自己宠物的装备列表（别人的宠物为 null）
    PtCntUserDogEquipList EquipList()
    {
        PtCntUserDogInfo doginfo = GameData.instance.GetCntDogInfoByDogID(mPetManager.dog_id);
        // A record whose UserDogID differs from the pet's id means the pet isn't in the player's
        // own list, so no equip list is touched.
        if (doginfo.UserDogID != mPetManager.dog_id)
            return null;
        return doginfo.EquipList;
    }

    //洗澡、纹身时脱掉全部衣服（只是隐藏）
    public void PutOffAllClothForWashing()
    {
        foreach (WornCloth cloth in mWornDict.Values)
        {
            if (cloth.ClothObj != null)
                cloth.ClothObj.SetActive(false);
        }
    }

    public void PutOnAllClothForWashing()
    {
        foreach (WornCloth cloth in mWornDict.Values)
        {
            if (cloth.ClothObj != null)
                cloth.ClothObj.SetActive(true);
        }
    }

    //纹身时分开显示身体各部分：合并网格时隐藏的部分（衣服除外）重新显示，合并后的网格不画
    public void ShowPetPart()
    {
        // The first non-cloth SkinnedMeshRenderer found is treated as the combined mesh and
        // disabled, and every later one is activated again. The search includes inactive objects,
        // which is how hidden parts are found.
        SkinnedMeshRenderer mainMesh = null;
        foreach (Component c in mPet.GetComponentsInChildren(typeof(Transform), true))
        {
            SkinnedMeshRenderer mesh = c.gameObject.GetComponent<SkinnedMeshRenderer>();
            if (mesh == null || IsClothPart(c.transform))
                continue;
            if (mainMesh == null)
            {
                mainMesh = mesh;
                mainMesh.enabled = false;
            }
            else
            {
                mesh.gameObject.SetActive(true);
            }
        }
    }

    bool IsClothPart(Transform t)
    {
        foreach (WornCloth cloth in mWornDict.Values)
        {
            if (cloth.ClothObj != null && HelperTool.IsChild(cloth.ClothObj.transform, t))
                return true;
        }
        return false;
    }

    //合并网格：MeshCombine 只合并显示着的部分，先把上次合并时隐藏的部分重新显示
    public void CombineMesh()
    {
        ShowPetPart();
        HelperTool.MeshCombine(mPet);
    }
}
