/// <summary>
/// Notification permission states with fixed integer values 0 to 2.
/// </summary>
public enum OSNotificationPermission {
  NotDetermined = 0,
  Denied        = 1,
  Authorized    = 2
}
