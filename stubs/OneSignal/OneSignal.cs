// Stand-in for the OneSignal push SDK: start-up is logged; no notification is ever received.
using UnityEngine;

public class OneSignal
{
    public enum OSInFocusDisplayOption { None, InAppAlert, Notification }

    public delegate void NotificationOpened(OSNotificationOpenedResult result);

    public static OSInFocusDisplayOption inFocusDisplayType;

    public static Builder StartInit(string appId)
    {
        Debug.Log("OneSignal: start " + appId);
        return new Builder();
    }

    public class Builder
    {
        public NotificationOpened notificationOpened;

        public Builder HandleNotificationOpened(NotificationOpened handler)
        {
            notificationOpened = handler;
            return this;
        }

        /// <summary>
        /// This only logs here, whereas the SDK starts its push service at this call.
        /// </summary>
        public void EndInit() { Debug.Log("OneSignal: initialized"); }
    }
}

public class OSNotificationOpenedResult { }
