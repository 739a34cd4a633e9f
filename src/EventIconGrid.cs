/*
 * Shows, hides and orders a row of event icons in an NGUI grid. Awake binds each event kind to the
 * static method of the same name, which returns that event's start date or null. RefreshOrderIcons
 * calls these methods, switches each icon on or off and keeps its date. It then sorts the list
 * with Compare and rebuilds sibling order, so the grid lays the icons out in list order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Cores;
using Assets.Scripts.User;
using Assets.Scripts.Utility;

public class EventIconGrid : MonoBehaviour
{
    public enum EventDateTIme
    {
        Continuous_Attendance,
        Event_Mission,
        Count
    }

    [System.Serializable]
    public class stEventIconData
    {
        public GameObject eventIcon;
        public EventDateTIme eventType;

        public DateTime? startDateTime;
    }

    public UIGrid uiGrid;

    public List<stEventIconData> eventItemData = new List<stEventIconData>();

    private Dictionary<EventDateTIme, GetStartDateTime> getDateTimeFunc = new Dictionary<EventDateTIme, GetStartDateTime>();



    /// <summary>
    /// Returns the attendance start date only while the user's server time lies inside the start
    /// and end dates, both ends included; missing info gives null.
    /// </summary>
    private static DateTime? Continuous_Attendance()
    {
        User user = Core.Singleton.Get<GameRegistry>().User;
        AttendanceInfo info = Core.Presenter.Get<SFManager>().GetAttendanceContinueInfo(1);

        if (info == null)
            return null;

        if (info.startdate > user.dbTime || info.enddate < user.dbTime)
            return null;

        return info.startdate;
    }

    /// <summary>
    /// Reads only the first of the user's event missions, looks up its info by mission key and
    /// applies the same inclusive date window.
    /// </summary>
    private static DateTime? Event_Mission()
    {
        GameRegistry registry = Core.Singleton.Get<GameRegistry>();

        if (registry.User.eventMissiondata.Count <= 0)
            return null;

        int mission_key = registry.User.eventMissiondata[0].mission_Key;
        EventMissionInfo info = null;

        bool bFind = registry.eventMissionList.TryGetValue(mission_key, out info);
        if (!bFind)
            return null;


        if (info.startDate > registry.User.dbTime || info.endDate < registry.User.dbTime)
            return null;

        return info.startDate;
    }


    private void Awake()
    {
        int count = (int)EventDateTIme.Count;

        // Count is left out of the loop. Each other enum name must match a static method in this
        // class whose signature fits GetStartDateTime.
        for (int i = 0; i < count; ++i)
        {
            EventDateTIme eventDateTIme = (EventDateTIme)i;
            string funcName = eventDateTIme.ToString();

            GetStartDateTime func = (GetStartDateTime)Delegate.CreateDelegate(typeof(GetStartDateTime), typeof(EventIconGrid), funcName);

            if (func == null)
            {
                Debug.LogError(string.Format("Not Found EventIconGrid.{0}()", eventDateTIme));
                getDateTimeFunc.Add(eventDateTIme, null);
            }
            else
            {
                getDateTimeFunc.Add(eventDateTIme, func);
            }
        }
    }

    public void RefreshOrderIcons()
    {
        // With fewer than two entries the method returns at once, so no icon is shown, hidden or
        // repositioned.
        if (eventItemData.Count < 2)
            return;

        int count = eventItemData.Count;

        for (int i = 0; i < count; ++i)
        {
            if (eventItemData[i] == null)
                continue;

            if (!getDateTimeFunc.ContainsKey(eventItemData[i].eventType))
                continue;

            GetStartDateTime getDateTimeDelegate = getDateTimeFunc[eventItemData[i].eventType];

            DateTime? dateTime = null;

            if (getDateTimeDelegate != null)
                dateTime = getDateTimeDelegate();

            // A hidden entry keeps any date stored by an earlier refresh. Compare reads dates only
            // when both icons are active.
            if (dateTime == null)
            {
                eventItemData[i].eventIcon.SetActive(false);
            }
            else
            {
                eventItemData[i].startDateTime = dateTime;
                eventItemData[i].eventIcon.SetActive(true);
            }
        }

        eventItemData.Sort(Compare);

        // Walking back from the last entry and moving each one to first sibling leaves the
        // transforms in list order, with index 0 first.
        for (int i = eventItemData.Count - 1; i >= 0; --i)
        {
            eventItemData[i].eventIcon.transform.SetAsFirstSibling();
        }

        uiGrid.Reposition();
    }

    /// <summary>
    /// Inactive icons sort before active ones, since false ranks below true, and two inactive icons
    /// compare equal. Two active icons are ordered by earlier start date, then event kind, then
    /// icon name.
    /// </summary>
    private int Compare(stEventIconData a, stEventIconData b)
    {
        bool aStarted = a.eventIcon.activeSelf;     // true면 시작했다.
        bool bStarted = b.eventIcon.activeSelf;     // true면 시작했다.

        int nResult = 0;

        for (int i = 0; ; ++i)
        {
            if (i == 0)                         // 시작 여부 비교
            {
                nResult = aStarted.CompareTo(bStarted);

                if (nResult == 0)
                {
                    if (aStarted == true)               // 두개가 모두 Start 상태인 경우 비교를 하지 않는다.
                        continue;
                }
            }
            else if (i == 1)                    // 시작 날짜 비교
            {
                nResult = DateTime.Compare((DateTime)a.startDateTime, (DateTime)b.startDateTime);

                if (nResult == 0)
                    continue;
            }
            else if (i == 2)                    // 이벤트 종류 비교
            {
                nResult = a.eventType.CompareTo(b.eventType);

                if (nResult == 0)
                    continue;
            }
            else                                // 이름 비교
            {
                nResult = a.eventIcon.name.CompareTo(b.eventIcon.name);
            }

            break;
        }

        return nResult;
    }
}
