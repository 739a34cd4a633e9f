/*
 * Builds the lobby warehouse page, which has a weapon list, an item list and a skin list. The
 * weapon list has two views, chosen by the index of the active weapon toggle. View 0 shows owned
 * weapons by their position in the user's weapon inventory. View 1 shows factory catalogue
 * weapons, filtered by an owned/not-owned popup. AddWeaponGrid gathers the source data and marks
 * the indices for rebuilding. SetWeaponInvenItems and InputWeaponData then fill the per-type index
 * buckets, and SortWeapon orders the selected bucket. The scroll views call DrawWeaponItems and
 * DrawItems back only for visible slots. Each slot maps its data index through the selected
 * bucket.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Assets.Scripts.Cores;
using Assets.Scripts.User;
using Assets.Scripts.Utility;
using Assets.Scripts.App;
using JsonFx.Json;
using System;

public class MainWarehouse : LobbyPage
{
    /// <summary>
    /// Awake sets this only when it is still null, so the first warehouse created keeps it.
    /// </summary>
    public static MainWarehouse instance = null;

    /// <summary>
    /// Each value's position matches the bucket number that SetWeaponTypeToInt picks, and EnterPage
    /// selects popup item (int)ALL, which is 0.
    /// </summary>
    private enum EUIPOPWeaponType
    {
        ALL,
        Assult,
        Machinegun,
        Sniper,
        Rocket,
    }

    /// <summary>
    /// ALL, Acquired and NotAcquired must stay in this order. EnterPage selects the popup item at
    /// index (int)ALL, and Click_GiveOrder stores them as weaponGiveOrder.
    /// </summary>
    private enum EUIPOPWeaponGetType
    {
        ALL,
        Acquired,
        NotAcquired,
    }

    /// <summary>
    /// The comparer loops (int)Count times over WeaponSortType, so Count must equal the number of
    /// sort keys kept in that list.
    /// </summary>
    private enum EUIWeaponSortType
    {
        Equip,                  // 장착
        Dispatch,               // 파견
        WeaponLevel,            // 레벨
        FactoryIndex,           // 팩토리인덱스 오름차순

        Count
    }

    private enum EUICartridgeSortType
    {
        GunStar,                // 건스타
        Level,                  // 카트리지 레벨
        OriginStar,             // 카트리지 등급
        FactoryIndex,           // 팩토리 인덱스 오름차순

        Count,
    }

    /// <summary>
    /// InitPage passes (int)Weapon as the radio index for uiWarehouseToggle, so the toggle order
    /// must follow this enum.
    /// </summary>
    public enum EUIWarehouseType
    {
        Weapon,
        CArtridge,
        Part,
        Armor,
        Item,
        Skin,
        Mercenary,
        None,
    }

    // 교관

    public GameObject objTutorial;
    public UIToggle[] uiWarehouseToggle;

    public UIToggle[] uiWeaponToggle;
    public GameObject[] objWeaponGrid;

    public HM_ScrollView weaponScrollView;
    public HM_ScrollGrid weaponGrid;

    public UIPopupList uiWeaponTypePopup;
    public UIPopupList uiCollectWeaponTypePopup;
    public UIPopupList uiCollectWeaponPopup;

    // #1303
    LobbyGrid weaponLobbyGrid = null;

    /// <summary>
    /// All catalogue weapons, owned or not owned. Only the catalogue view (gateway 1) reads it.
    /// </summary>
    EUIPOPWeaponGetType weaponGiveOrder;
    /// <summary>
    /// Set by AddWeaponGrid so that the next SetWeaponInvenItems rebuilds the index buckets even if
    /// the view did not change.
    /// </summary>
    bool reflashWeapon = false;
    /// <summary>
    /// Key into sortWeaponIdx chosen from the type popup. 0 is every typed weapon, and 1 to 4 are
    /// single weapon types.
    /// </summary>
    int ShowWeaponType;
    /// <summary>
    /// Catalogue weapons with itemtype "A" that are not locked, rebuilt by each AddWeaponGrid call.
    /// </summary>
    List<dfItemInfo> listWeaponInfo = new List<dfItemInfo>();
    /// <summary>
    /// Source list for view 1. Its positions are the values stored in sortWeaponIdx while that view
    /// is active.
    /// </summary>
    List<dfItemInfo> sortWeaponInfo = new List<dfItemInfo>();

    /// <summary>
    /// Holds the isn of every inventory weapon, expired ones included, so position i here matches
    /// position i in WeaponInvenData, which view 0 indices rely on.
    /// </summary>
    List<long> listWeaponIsn = new List<long>();
    /// <summary>
    /// Buckets of source positions keyed 0 to 5. InputWeaponData fills them, and each draw and sort
    /// reads only the ShowWeaponType bucket.
    /// </summary>
    Dictionary<int, List<int>> sortWeaponIdx = new Dictionary<int, List<int>>();

    /// <summary>
    /// -1 means no view has been chosen yet, so the first SetWeaponInvenItems call always rebuilds.
    /// </summary>
    int iWeaponGateWay = -1;        // 1은 무기교환소, 나머지는 무기창고

    public stOrderInfo[] orderInfo;

    public HM_ScrollView itemsScrollView;
    public HM_ScrollGrid itemsGrid;
    LobbyGrid itemsLobbyGrid = null;
    List<long> listItems = new List<long>();

    #region 그리드 객체
    public GameObject objItemGrid;
    public GameObject objSkinGrid;
    #endregion

    public UILabel uiWeaponTotalCount;
    public UILabel uiWeaponCurrentCount;
    public UISlider uiWeaponCountGage;

    /// <summary>
    /// Shared by Click_WeaponType and ToggleGradeOrder, so only the first call to either one is
    /// skipped.
    /// </summary>
    int isInitToggle;
    /// <summary>
    /// Scroll offset saved by StayWeaponView. -1 means nothing is saved. SortWeaponIsIdx restores
    /// it once and then resets it.
    /// </summary>
    float stayWeaponX = -1f;

    List<string> WeaponAllList = new List<string>();                            // 전체 아이템
    /// <summary>
    /// Keyed by item code, so two owned copies of one weapon count once, and the later isn replaces
    /// the earlier one.
    /// </summary>
    Dictionary<string, long> WeaponCurrentList = new Dictionary<string, long>();    // 보유 보유 아이템
    /// <summary>
    /// Sort keys in priority order, read by _SortAllToISN.
    /// </summary>
    List<EUIWeaponSortType> WeaponSortType = new List<EUIWeaponSortType>();
    /// <summary>
    /// Keys are localized labels from the language table, so two equal labels would make
    /// Dictionary.Add throw in EnterPage.
    /// </summary>
    Dictionary<string, EUIPOPWeaponType> popWeaponType = new Dictionary<string, EUIPOPWeaponType>();
    Dictionary<string, EUIPOPWeaponGetType> popWeaponGetType = new Dictionary<string, EUIPOPWeaponGetType>();

    // 언락 아이템
    List<UnLockTableInfo> UnlockItem = new List<UnLockTableInfo>();


    public MainWarehouse()
    {
        
    }

    public void StayWeaponView()
    {
        // Stores the current scroll offset, which the next SortWeaponIsIdx restores after the grid
        // is rebuilt.
        stayWeaponX = weaponScrollView.newScrollPos;
    }

    void Awake()
    {
        if (instance == null)
            instance = this;

        weaponLobbyGrid = weaponGrid.GetComponent<LobbyGrid>();
        // The scroll view calls CreateWeaponItems to make pooled rows and DrawWeaponItems to fill
        // visible rows.
        weaponScrollView.RegisterValues(weaponGrid, CreateWeaponItems, DrawWeaponItems);


        itemsLobbyGrid = itemsGrid.GetComponent<LobbyGrid>();
        itemsScrollView.RegisterValues(itemsGrid, CreateItems, DrawItems);

        pageOpen = true;

        // 언락 불러옴 
        // 임무 보상은 보유수 체크하지 않음
        UnlockPop_Control.Instance.GetUnLockTable(0, XML_TYPE.Mission);
        // Copies the mission unlock table loaded by the call above. DrawWeaponItems searches it
        // for lock markers.
        for (int i = 0; i < UnlockPop_Control.UnLockMissionTable.Count; ++i)
            UnlockItem.Add(UnlockPop_Control.UnLockMissionTable[i]);

        // The tutorial shows when the preference key is missing or stored as 0.
        if (PlayerPrefs.HasKey("WarehouseTutorial") == false || PlayerPrefs.GetInt("WarehouseTutorial") == 0)
            objTutorial.SetActive(true);
    }

    #region EnterPage
    public override void EnterPage()
    {
        // Each popup is refilled below, so order state from a previous visit is reset first.
        for (int index = 0; index < orderInfo.Length; ++index)
            orderInfo[index].ResetDefault();


        // List Add
        popWeaponType.Clear();
        popWeaponType.Add(Util.GetStringLanguageTable(8005), EUIPOPWeaponType.ALL);
        popWeaponType.Add(Util.GetStringLanguageTable(285), EUIPOPWeaponType.Assult);
        popWeaponType.Add(Util.GetStringLanguageTable(286), EUIPOPWeaponType.Machinegun);
        popWeaponType.Add(Util.GetStringLanguageTable(287), EUIPOPWeaponType.Sniper);
        popWeaponType.Add(Util.GetStringLanguageTable(288), EUIPOPWeaponType.Rocket);

        popWeaponGetType.Clear();
        popWeaponGetType.Add(Util.GetStringLanguageTable(646), EUIPOPWeaponGetType.ALL);
        popWeaponGetType.Add(Util.GetStringLanguageTable(7124), EUIPOPWeaponGetType.Acquired);
        popWeaponGetType.Add(Util.GetStringLanguageTable(7125), EUIPOPWeaponGetType.NotAcquired);

        for (int index = 0; index < orderInfo.Length; ++index)
        {
            if (orderInfo[index].uiPopupList == null)
                continue;
            orderInfo[index].uiPopupList.Clear();
            foreach (KeyValuePair<string, EUIPOPWeaponType> pair in popWeaponType)
                orderInfo[index].uiPopupList.AddItem(pair.Key);

            // Selects item 0, the first label added, so every order popup starts on the all-types
            // entry.
            orderInfo[index].uiPopupList.value = orderInfo[index].uiPopupList.items[(int)EUIPOPWeaponType.ALL];
        }

        uiCollectWeaponPopup.Clear();
        foreach (KeyValuePair<string, EUIPOPWeaponGetType> pair in popWeaponGetType)
            uiCollectWeaponPopup.AddItem(pair.Key);
        uiCollectWeaponPopup.value = uiCollectWeaponPopup.items[(int)EUIPOPWeaponGetType.ALL];

        // The base page setup runs after the popups are refilled and before InitPage builds the
        // grids.
        base.EnterPage();

        InitPage();
    }
    #endregion

    #region Create Items
    /// <summary>
    /// Rebuilds all three lists without resetting the sort keys or the warehouse tab, unlike
    /// InitPage.
    /// </summary>
    public override void UpdatePage()
    {
        AddWeaponGrid();

        AddItemGrid();

        AddSkinGrid();
    }

    void InitPage()
    {

        // The default sort keys must be set before AddWeaponGrid reaches the comparer through
        // ToggleWeaponTab.
        defaultWeaponSort();

        AddWeaponGrid();

        AddItemGrid();

        AddSkinGrid();

        Util.InitRadioBtnControl(uiWarehouseToggle, (int)EUIWarehouseType.Weapon, false);
    }


    void AddWeaponGrid()
    {
        // Forces SetWeaponInvenItems to rebuild the buckets from the freshly gathered data.
        reflashWeapon = true;

        User user = Core.Singleton.Get<GameRegistry>().User;
        listWeaponIsn.Clear();

        if (WeaponCurrentList != null)
            WeaponCurrentList.Clear();

        for (int i = 0; i < user.WeaponInvenData.Count; ++i)
        {
            // This is added before the expiry check so positions stay parallel to WeaponInvenData.
            listWeaponIsn.Add(user.WeaponInvenData[i].isn);

            bool isExpiry = Util.IsExpiryItem(user.WeaponInvenData[i].itemcode);
            if (isExpiry)
            {
                // Items that expire are only counted as owned while nowTime is before enddate.
                if (user.nowTime >= user.WeaponInvenData[i].enddate)// 기간제 아이템인 경우
                    continue;
            }

            dfItemInfo item = Core.Presenter.Get<GameFactory>().GetItemInfo(user.WeaponInvenData[i].itemcode);

            SetCurrentWeaponList(user.WeaponInvenData[i].itemcode, user.WeaponInvenData[i].isn);
        }
        // 정렬 Idx 최기화
        if (sortWeaponIdx.Count <= 0)
        {
            // The six buckets are created once and only cleared afterwards, so their keys stay 0
            // to 5.
            for (int i = 0; i < 6; ++i)
                sortWeaponIdx.Add(i, new List<int>());
        }

        if (WeaponAllList != null)
            WeaponAllList.Clear();

        listWeaponInfo.Clear();
        IEnumerator<dfFactoryItemBase> etor = Core.Presenter.Get<GameFactory>().GetEnumerator<dfItemInfo>();
        while (etor.MoveNext())
        {
            dfItemInfo addItem = (dfItemInfo)etor.Current;
            if (addItem.itemtype == "A")
            {
                if (addItem.isLock == false)
                {
                    listWeaponInfo.Add(addItem);
                    WeaponAllList.Add(addItem.itemcode);
                }
            }
        }
        // Selects the view from the active toggle and rebuilds and sorts it with the new data.
        ToggleWeaponTab();

        LinkWeaponCountGage();       // 무기 아이템 보유수 출력
    }

    // 현재 보유중인 무기정보 셋팅
    void SetCurrentWeaponList(string itemcode, long isn)
    {
        if (WeaponCurrentList == null)
            return;

        WeaponCurrentList[itemcode] = isn;
    }

    // 게이지바 처리
    void LinkWeaponCountGage()
    {
        int total = WeaponAllList.Count;
        int current = WeaponCurrentList.Count;
        uiWeaponTotalCount.text = total.ToString();
        uiWeaponCurrentCount.text = current.ToString();

        // Shows the fraction of catalogue weapons owned. For example, 40 catalogue weapons and 10
        // owned codes give 0.25.
        uiWeaponCountGage.value = ((float)current / total);
    }

    public void CreateWeaponItems(HM_ScrollGrid _grid, int create_cnt)
    {
        if (weaponLobbyGrid == null)
        {
            return;
        }

        // Each new row is parented under the grid, so the scroll view can reuse it as a pool slot.
        for (int loop = 0; loop < create_cnt; loop++)
        {
            var go = weaponLobbyGrid.AddItem();
            go.transform.parent = this.weaponLobbyGrid.transform;
        }
    }

    #endregion

    public void ToggleWeaponTab()
    {
        for (int index = 0; index < uiWeaponToggle.Length; ++index)
        {
            // The index of the first active toggle becomes the view number. If no toggle is
            // active, nothing is rebuilt.
            if (uiWeaponToggle[index].value == true)
            {
                SetWeaponInvenItems(index);
                break;
            }
        }
    }

    //=============================================================
    #region 무기창고 그리드 처리 설정

    // 초기화
    void SetWeaponInvenItems(int gateway)
    {
        bool bChange = false;
        if (iWeaponGateWay != gateway)
            bChange = true;

        iWeaponGateWay = gateway;

        // Rebuilding is skipped when the view and data are unchanged, so only the type filter and
        // sort are reapplied.
        if (bChange == true || reflashWeapon == true)
        {
            InputWeaponData();
            reflashWeapon = false;
        }

        // Each view reads its own type popup, because both share ShowWeaponType and the buckets.
        if (iWeaponGateWay == 0)
            SetWeaponTypeToInt(uiWeaponTypePopup.value);
        else if (iWeaponGateWay == 1)
            SetWeaponTypeToInt(uiCollectWeaponTypePopup.value);

        SortWeapon();
    }

    // 마지막 무기관 무기교환소 타입을 같이 사용중이므로 각각 다타입으로 입력
    void InputWeaponData()
    {
        User user = Core.Singleton.Get<GameRegistry>().User;
        // Every bucket is cleared, so positions from the other view never remain.
        for (int loop = 0; loop < sortWeaponIdx.Count; ++loop)
            sortWeaponIdx[loop].Clear();

        if (iWeaponGateWay == 0)
        {
            // 무기 창고 분류
            for (int i = 0; i < user.WeaponInvenData.Count; ++i)
            {
                bool isExpiry = Util.IsExpiryItem(user.WeaponInvenData[i].itemcode);
                if (isExpiry)
                {
                    if (user.nowTime >= user.WeaponInvenData[i].enddate)// 기간제 아이템인 경우
                        continue;
                }

                EWeaponType type = SFManager.ParseWeaponType(SFManager.GetItemtypeFromItemCode(user.WeaponInvenData[i].itemcode));

                // 전체
                if (type != EWeaponType.None)
                {
                    // Bucket 0 collects all weapons with a known type, and the line below also
                    // adds each weapon to its own type bucket.
                    sortWeaponIdx[0].Add(i);
                }

                // 무기 타입
                sortWeaponIdx[(int)type + 1].Add(i);
            }
        }
        else if (iWeaponGateWay == 1)
        {
            // 무기교환소 분류

            sortWeaponInfo = GetWeaponInfoForGiveOrder();

            // Positions stored here index sortWeaponInfo, which was just replaced by the filtered
            // list.
            for (int i = 0; i < sortWeaponInfo.Count; ++i)
            {
                dfItemInfo item = Core.Presenter.Get<GameFactory>().GetItemInfo(sortWeaponInfo[i].itemcode);
                if (item.isLock == true)
                    continue;

                // Items with usetype "P" are left out of the catalogue view.
                if (item.usetype.ToString() == "P")     // 사용할수 없는 아이템이용
                    continue;

                EWeaponType type = SFManager.ParseWeaponType(SFManager.GetItemtypeFromItemCode(sortWeaponInfo[i].itemcode));

                // 전체
                if (type != EWeaponType.None)
                {
                    sortWeaponIdx[0].Add(i);
                }

                // 무기 타입
                sortWeaponIdx[(int)type + 1].Add(i);
            }
        }
    }


    // 무기 획득순 정렬
    List<dfItemInfo> GetWeaponInfoForGiveOrder()
    {
        User user = Core.Singleton.Get<GameRegistry>().User;
        List<dfItemInfo> sortWHs = new List<dfItemInfo>();
        sortWHs.Clear();

        // For ALL the shared listWeaponInfo itself is returned, not a copy.
        if (weaponGiveOrder == EUIPOPWeaponGetType.ALL)
        {   // 전체는 일반무기아이템만의 전체 이므로 listWeaponInfo가 곧 전체리스트
            return listWeaponInfo;
        }
        else if (weaponGiveOrder == EUIPOPWeaponGetType.Acquired)
        {   // 보유중인 무기 담기

            for (int i = 0; i < listWeaponInfo.Count; i++)
            {
                // Matches by substring, so an inventory code that contains the catalogue code
                // counts as owned. The info added comes from the inventory code.
                int findIdx = user.WeaponInvenData.FindIndex(_info => _info.itemcode.Contains(listWeaponInfo[i].itemcode));
                if (findIdx >= 0)
                {
                    sortWHs.Add(Core.Presenter.Get<GameFactory>().GetItemInfo(user.WeaponInvenData[findIdx].itemcode));
                }
            }
        }
        else if (weaponGiveOrder == EUIPOPWeaponGetType.NotAcquired)
        {   // 미보유중인 무기 담기
            // Starts from a copy of the catalogue, so removals do not touch listWeaponInfo.
            for (int i = 0; i < listWeaponInfo.Count; i++)
                sortWHs.Add(listWeaponInfo[i]);

            // 보유중인 무기 정보 삭제로 미보유 리스트 작성
            for (int j = 0; j < user.WeaponInvenData.Count; j++)
            {
                // Each owned weapon removes at most one catalogue entry whose code contains the
                // owned code. A second copy of the same code finds nothing left to remove.
                int findIdx = sortWHs.FindIndex(_info => _info.itemcode.Contains(user.WeaponInvenData[j].itemcode));
                if (findIdx >= 0)
                {
                    sortWHs.RemoveAt(findIdx);
                }
            }
        }

        return sortWHs;
    }

    public void DrawWeaponItems(HM_ScrollGrid grid, poolingInfo[] drawInfo)
    {
        User user = Core.Singleton.Get<GameRegistry>().User;
        string itemcode = null;
        string itemName = null;
        WeaponSpec weaponSpec;
        int loop = 0;
        try
        {
            for (loop = 0; loop < drawInfo.Length; ++loop)
            {
                WH_WeaponItem item = drawInfo[loop].uiObj.GetComponent<WH_WeaponItem>();
                // The data index is a position in the sorted bucket. The value is the source
                // position in WeaponInvenData for view 0, or in sortWeaponInfo for view 1.
                int setIndex = sortWeaponIdx[ShowWeaponType][drawInfo[loop].dataIndex];
                // 무기 창고
                if (iWeaponGateWay == 0)
                {
                    // 아이템 코드이용
                    weaponSpec = Core.Presenter.Get<SFManager>().GetWeaponSpec(listWeaponIsn[setIndex]);
                    itemcode = weaponSpec.itemcode;
                    item.SetItem(listWeaponIsn[setIndex], 1);
                    itemName = weaponSpec.weaponName;
                }
                // 무기 교환소
                else if (iWeaponGateWay == 1)
                {
                    // 아이템 정보 이용
                    itemcode = sortWeaponInfo[setIndex].itemcode;
                    itemName = sortWeaponInfo[setIndex].itemname;
                    item.SetItem(sortWeaponInfo[setIndex]);
                }

                if (itemcode != null)
                {
                    // A weapon in the mission unlock table shows its lock marker while the table
                    // Index is above the user's unlock index. For example, Index 12 against
                    // UserUnlockIndex 10 shows it.
                    UnLockTableInfo unInfo = UnlockItem.Find(rhs => rhs.ContentID == itemcode);
                    if (unInfo != null)
                    {
                        if (Convert.ToInt32(unInfo.Index) > user.UserUnlockIndex)
                            item.UnlockCheck.SetActive(true);
                        else
                            item.UnlockCheck.SetActive(false);
                    }
                    else
                        item.UnlockCheck.SetActive(false);
                }
            }
        }
        catch
        {
            // Any exception stops the rest of this batch. The log gives the slot position where it
            // failed.
            Debug.LogError("working error WeaponItems draw: " + loop + "index");
        }
    }
    #endregion
    //================================================================
    #region 정렬 메쏘드

    void SortWeapon()
    {
        // View 0 sorts inventory positions with the current indices. View 1 rebuilds its indices
        // first, so a changed owned/not-owned filter takes effect.
        if (iWeaponGateWay == 0)
        {
            SortWeaponIsIdx();
        }
        else if (iWeaponGateWay == 1)
        {
            SortWeaponIsInfo();
        }
    }

    void defaultWeaponSort()
    {
        WeaponSortType.Clear();

        WeaponSortType.Add(EUIWeaponSortType.Equip);
        WeaponSortType.Add(EUIWeaponSortType.Dispatch);
        WeaponSortType.Add(EUIWeaponSortType.WeaponLevel);
        WeaponSortType.Add(EUIWeaponSortType.FactoryIndex);

    }

    void GradeWeaponSort()
    {
        WeaponSortType.Clear();

        WeaponSortType.Add(EUIWeaponSortType.Equip);
        WeaponSortType.Add(EUIWeaponSortType.Dispatch);
        WeaponSortType.Add(EUIWeaponSortType.WeaponLevel);
        WeaponSortType.Add(EUIWeaponSortType.FactoryIndex);

    }

    void QualityWeaponSort()
    {
        WeaponSortType.Clear();

        WeaponSortType.Add(EUIWeaponSortType.Equip);
        WeaponSortType.Add(EUIWeaponSortType.Dispatch);
        WeaponSortType.Add(EUIWeaponSortType.WeaponLevel);
        WeaponSortType.Add(EUIWeaponSortType.FactoryIndex);

    }

    public void Click_WeaponType(string strSort)
    {
        // The first call after creation is swallowed, so the popup's initial value callback does
        // not sort before the page is built.
        if (isInitToggle < 1)
        {
            ++isInitToggle;
            return;
        }
        // Only the type filter changes, so the buckets are sorted again but not rebuilt.
        SetWeaponTypeToInt(strSort);
        SortWeapon();
    }

    public void ToggleGradeOrder()
    {
        if (isInitToggle < 1)
        {
            ++isInitToggle;
            return;
        }
        GradeWeaponSort();
        SortWeapon();
    }

    #region 무기 정렬
    void SortWeaponIsIdx()
    {


        // 정렬할 무기 정보가 없을경우 
        if (iWeaponGateWay == 0)
        {
            // With no owned weapons, the grid is emptied and no scroll position stays pending.
            if (Core.Singleton.Get<GameRegistry>().User.WeaponInvenData.Count <= 0)
            {
                // With no weapons, the grid is emptied and any saved scroll offset is discarded.
                weaponScrollView.Init(0);
                stayWeaponX = -1f;
                return;
            }
        }

        DateTime dtNow = DateTime.Now;

        // #15742 테스트를 위한 정렬 통계 확인
        __cnt = 0;
        __ccnt = 0;

        // Sorts only the selected bucket. Values are positions in WeaponInvenData, so the comparer
        // reads inventory entries.
        sortWeaponIdx[ShowWeaponType].Sort(_SortAllToISN);

        StringBuilder sb = new StringBuilder();

        sb.Append("정렬된 인덱스: ");
        for (int loop = 0; loop < sortWeaponIdx[ShowWeaponType].Count; ++loop)
        {
            sb.Append(sortWeaponIdx[ShowWeaponType][loop]);
            sb.Append(", ");
        }

        // 마지막 콤마 및 공백 처리
        sb.Remove(sb.Length - 2, 2);

        if (iWeaponGateWay == 0)
        {
            // The row count equals the bucket size, and rows map back through DrawWeaponItems.
            weaponScrollView.Init(sortWeaponIdx[ShowWeaponType].Count);
        }
        else if (iWeaponGateWay == 1)
        {
            weaponScrollView.Init(sortWeaponIdx[ShowWeaponType].Count);
        }

        if (stayWeaponX >= 0f)
        {
            // Restores the position saved by StayWeaponView after Init has reset the grid.
            weaponScrollView.RefreshForScroll(stayWeaponX, 0f);
            stayWeaponX = -1f;
        }
    }

    void SortWeaponIsInfo()
    {
        // Rebuilds the buckets from GetWeaponInfoForGiveOrder, so the latest weaponGiveOrder
        // applies.
        InputWeaponData();

        // 정렬할 무기 정보가 없을경우 
        if (iWeaponGateWay == 0)
        {
            if (Core.Singleton.Get<GameRegistry>().User.WeaponInvenData.Count <= 0)
                return;
        }

        // Orders by buy_limit, then by factory index, through _SortAllToInfo.
        sortWeaponIdx[ShowWeaponType].Sort(_SortAllToInfo);

        if (iWeaponGateWay == 0)
        {
            weaponScrollView.Init(sortWeaponIdx[ShowWeaponType].Count);
        }
        else if (iWeaponGateWay == 1)
        {
            weaponScrollView.Init(sortWeaponIdx[ShowWeaponType].Count);
        }
    }

    #endregion
    #endregion


    #region POP UP 셋팅
    public void Click_GiveOrder(string strGiveType)
    {
        if (string.IsNullOrEmpty(strGiveType))
            return;

        // Labels that are not in the map are ignored and leave the current filter as it is.
        if (!popWeaponGetType.ContainsKey(strGiveType))
            return;

        if (popWeaponGetType[strGiveType] == EUIPOPWeaponGetType.ALL)
            weaponGiveOrder = EUIPOPWeaponGetType.ALL;
        else if (popWeaponGetType[strGiveType] == EUIPOPWeaponGetType.NotAcquired)
            weaponGiveOrder = EUIPOPWeaponGetType.NotAcquired;
        else if (popWeaponGetType[strGiveType] == EUIPOPWeaponGetType.Acquired)
            weaponGiveOrder = EUIPOPWeaponGetType.Acquired;

        // Only view 1 rebuilds with the new filter. View 0 just sorts again.
        SortWeapon();
    }

    void SetWeaponTypeToInt(string value)
    {
        if (string.IsNullOrEmpty(value))
            return;

        // Unknown labels leave ShowWeaponType unchanged.
        if (!popWeaponType.ContainsKey(value))
            return;

        if (popWeaponType[value] == EUIPOPWeaponType.ALL)
            ShowWeaponType = 0;
        else if (popWeaponType[value] == EUIPOPWeaponType.Assult)
            ShowWeaponType = 1;
        else if (popWeaponType[value] == EUIPOPWeaponType.Machinegun)
            ShowWeaponType = 2;
        else if (popWeaponType[value] == EUIPOPWeaponType.Sniper)
            ShowWeaponType = 3;
        else if (popWeaponType[value] == EUIPOPWeaponType.Rocket)
            ShowWeaponType = 4;
    }

    #endregion

    #region Compare Methods

    // #15742 정렬 테스트
    int __cnt;
    int __ccnt;

    /// <summary>
    /// a and b are positions in WeaponInvenData. The first nonzero key wins: equipped first,
    /// dispatched first, higher exp first, then lower factory index.
    /// </summary>
    int _SortAllToISN(int a, int b)
    {
        __cnt++;

        if (a == b)
            return 0;

        __ccnt++;

        int value = 0;
        User user = Core.Singleton.Get<GameRegistry>().User;
        WeaponInven aa = user.WeaponInvenData[a];
        WeaponInven bb = user.WeaponInvenData[b];

        // Reads WeaponSortType[0] to [3], so the list must hold at least four entries.
        for (int loop = 0; loop < (int)EUIWeaponSortType.Count; ++loop)
        {
            if (WeaponSortType[loop] == EUIWeaponSortType.Equip)
            {
                // 비교
                bool aEquip = Util.IsEquip(aa.isn);
                // Comparing b with a puts true first. If a is equipped and b is not,
                // false.CompareTo(true) is -1, so a sorts ahead.
                value = Util.IsEquip(bb.isn).CompareTo(aEquip);
            }
            else if (WeaponSortType[loop] == EUIWeaponSortType.Dispatch)
            {
                // 비교
                bool aDispatch = UIUtil.GetDispatchSlotForWeapon(aa.isn) > 0;
                value = (UIUtil.GetDispatchSlotForWeapon(bb.isn) > 0).CompareTo(aDispatch);
            }
            else if (WeaponSortType[loop] == EUIWeaponSortType.WeaponLevel)
            {
                // 비교
                value = bb.exp.CompareTo(aa.exp);
            }
            else if (WeaponSortType[loop] == EUIWeaponSortType.FactoryIndex)
            {
                // 팩토리 인덱스 리스트 불러옴
                dfItemInfo aInfo = Core.Presenter.Get<GameFactory>().GetItemInfo(aa.itemcode);
                dfItemInfo bInfo = Core.Presenter.Get<GameFactory>().GetItemInfo(bb.itemcode);
                // Ascending factory index is the final tiebreak, so equal entries order by
                // catalogue position.
                value = aInfo.iFactoryIndex.CompareTo(bInfo.iFactoryIndex);
            }

            if (value != 0)
                break;
        }
        return value;
    }

    int CompareGunStar(WeaponInven aWeapon, WeaponInven bWeapon)
    {
        // Ascending gun_star.
        return aWeapon.gun_star.CompareTo(bWeapon.gun_star);
    }

    int CompareWeaponLevel(WeaponInven aWeapon, WeaponInven bWeapon)
    {
        // Descending exp, so the higher level comes first.
        return bWeapon.exp.CompareTo(aWeapon.exp);
    }

    int CompareWeaponName(dfItemInfo aItem, dfItemInfo bItem)
    {
        // Ascending factory index.
        return aItem.iFactoryIndex.CompareTo(bItem.iFactoryIndex);
    }

    /// <summary>
    /// a and b are positions in sortWeaponInfo. Items are looked up again by code and ordered by
    /// ascending buy_limit, with ties by ascending factory index. For example, limits 1 and 3 give
    /// -1.
    /// </summary>
    int _SortAllToInfo(int a, int b)
    {
        int value = 0;

        dfItemInfo aa = sortWeaponInfo[a];
        dfItemInfo bb = sortWeaponInfo[b];

        dfItemInfo aI = Core.Presenter.Get<GameFactory>().GetItemInfo(aa.itemcode);
        dfItemInfo bI = Core.Presenter.Get<GameFactory>().GetItemInfo(bb.itemcode);

        // 구매 제한이 같으면 팩토리 인덱스로 정렬
        if (aI.buy_limit.CompareTo(bI.buy_limit) == 0)
        {
            value = (aI.iFactoryIndex.CompareTo(bI.iFactoryIndex));
        }
        else
        {
            value = (aI.buy_limit.CompareTo(bI.buy_limit));
        }

        return value;
    }
    #endregion


    #region Skin //==================================================================================
    void AddSkinGrid()
    {
        GameRegistry gReg = Core.Singleton.Get<GameRegistry>();
        // The old skin rows are removed and detached before the rows are rebuilt.
        objSkinGrid.GetComponent<LobbyGrid>().DeleteAllChild();
        objSkinGrid.GetComponent<UIGrid>().transform.DetachChildren();
        foreach (var character in Core.Singleton.Get<GameRegistry>().GetAllLobbyPlayers())
        {
            bool isExpiry = Util.IsExpiryItem(character.Value.CharacterInvenData.itemcode);
            if (isExpiry)
            {
                if (gReg.nowTime >= character.Value.CharacterInvenData.enddate)// 기간제 아이템인 경우
                    continue;
            }

            // Needs an item code of at least two characters. The prefix match ignores case because
            // of ToUpper.
            string skin = character.Value.CharacterInvenData.itemcode.Substring(0, 2).ToUpper();
            if (skin == "CZ")
            {
                objSkinGrid.GetComponent<LobbyGrid>().AddWarehouseSkin(character.Value.CharacterInvenData.isn);
            }
        }
        // Repositions the rows and resets the parent scroll view after the children change.
        objSkinGrid.GetComponent<UIGrid>().Reposition();
        objSkinGrid.GetComponent<UIGrid>().transform.parent.gameObject.GetComponent<UIScrollView>().ResetPosition();
    }
    #endregion //==================================================================================


    #region Items //==================================================================================
    void AddItemGrid()
    {
        User user = Core.Singleton.Get<GameRegistry>().User;
        listItems.Clear();
        for (int i = 0; i < user.ItemInvenData.Count; ++i)
        {
            dfItemInfo info = Core.Presenter.Get<GameFactory>().GetItemInfo(
                user.ItemInvenData[i].itemCode);

            // Codes missing from the factory are skipped.
            if (info == null)
                continue;

            if (Util.IsPracticeSkill(info.iFactoryIndex))
                continue;

            string item = info.itemcode.Substring(0, 2);
            // This prefix is kept only for one factory index. The line below keeps the listed
            // prefixes for any index.
            if (item == "FZ" && info.iFactoryIndex == 6201)
            {
                listItems.Add(user.ItemInvenData[i].isn);
            }
            if (item == "FD" || item == "FV" || item == "FA" || item == "KZ" || item == "TK" || item == "EW")
            {
                listItems.Add(user.ItemInvenData[i].isn);
            }
        }
        // The scroll view sizes itself to the kept items, and DrawItems maps each row to an isn.
        itemsScrollView.Init(listItems.Count);
    }

    public void CreateItems(HM_ScrollGrid _grid, int create_cnt)
    {
        if (itemsLobbyGrid == null)
        {
            return;
        }

        for (int loop = 0; loop < create_cnt; loop++)
        {
            var go = itemsLobbyGrid.AddItem();
            go.transform.parent = this.itemsLobbyGrid.transform;
        }
    }

    public void DrawItems(HM_ScrollGrid grid, poolingInfo[] drawInfo)
    {
        int loop = 0;
        try
        {
            for (loop = 0; loop < drawInfo.Length; ++loop)
            {
                WH_Item item = drawInfo[loop].uiObj.GetComponent<WH_Item>();
                // The data index is a position in listItems, which stores item isn values.
                item.SetItem(listItems[drawInfo[loop].dataIndex]);
            }
        }
        catch
        {
            // Any exception stops the rest of this batch and logs the slot position where it
            // failed.
            Debug.LogError("working error Items draw: " + loop + "index");
        }
    }
    #endregion


    public void ClickWeaponBatchProcessing()
    {
        // 일괄 처리 팝업으로 이동
        GlobalUI.instance.PopUpClick(EPopUpMenu.POP_WeaponBatchProcess);
    }
}
