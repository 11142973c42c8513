/*
 * Being static readonly rather than const, the value is read at run time, not copied into callers.
 */
using UnityEngine;

public class NotificationAppID{

    public static readonly string PROJECT_APP_ID = "_ID_OF_THE_APP_MUST_BE_INJECTED_DURING_EXPORT_";

}
