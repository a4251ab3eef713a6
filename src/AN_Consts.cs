/*
 * Declares only constants: enums and a gaze-pointer interface, with no logic or state. Enums with
 * explicit numbers keep those exact integers under casts, while the rest take 0, 1, 2 and so on in
 * declaration order, so reordering their members changes every stored or cast value. In each enum
 * the member equal to 0, if any, is what default or an unset field holds.
 */
using UnityEngine;

/// <summary>
/// RESULT_OK is -1 as in Android activity results, so an unset field of this type reads
/// RESULT_CANCELED (0), not RESULT_OK.
/// </summary>
public enum AdroidActivityResultCodes {
		RESULT_OK = -1,
		RESULT_CANCELED = 0,
		RESULT_FIRST_USER  = 1
}

public enum AN_InAppType {
		Consumable,
		NonConsumable,
		Subscription
}

public enum GooglePurchaseState {
    PURCHASED,
    CANCELED,
    REFUNDED
}

/// <summary>
/// Yes is 0 and No is 1, the reverse of the usual bool-to-int mapping: (AN_Bool)1 is No.
/// </summary>
public enum AN_Bool {
    Yes,
    No
}

public enum AndroidCameraImageFormat {
    JPG,
    PNG
}

public enum AN_CameraCaptureType {
    Thumbnail,
    FullSizePhoto
}

//--------------------------------------
// 	GOOGLE PLAY GAME SERVIECS
//--------------------------------------

	public enum GP_InvitationType {
		INVITATION_TYPE_REAL_TIME 	= 0,
		INVITATION_TYPE_TURN_BASED 	= 1
	}

	public enum GP_TBM_MatchStatus {
		MATCH_STATUS_AUTO_MATCHING 	= 0,
		MATCH_STATUS_ACTIVE 		= 1,
		MATCH_STATUS_COMPLETE 		= 2,
		MATCH_STATUS_EXPIRED 		= 3,
		MATCH_STATUS_CANCELED 		= 4
	}

	public enum GP_TBM_MatchTurnStatus {
		MATCH_TURN_STATUS_INVITED = 0,
		MATCH_TURN_STATUS_MY_TURN = 1,
		MATCH_TURN_STATUS_THEIR_TURN = 2,
		MATCH_TURN_STATUS_COMPLETE = 3
	}

	public enum GP_TBM_ParticipantResult {
		/// <summary>
		/// UNINITIALIZED is -1, so a default value of 0 reads MATCH_RESULT_WIN rather than
		/// uninitialized.
		/// </summary>
		MATCH_RESULT_UNINITIALIZED 	= -1,
		MATCH_RESULT_WIN 			= 0,
		MATCH_RESULT_LOSS 			= 1,
		MATCH_RESULT_TIE 			= 2,
		MATCH_RESULT_NONE 			= 3,
		MATCH_RESULT_DISCONNECT 	= 4,
		MATCH_RESULT_DISAGREED 		= 5
	}

	public enum GP_QuestState {
		/// <summary>
		/// Numbering starts at 1, so a default 0 names no member and ToString() gives "0".
		/// </summary>
		STATE_UPCOMING = 1,
		STATE_OPEN = 2,
		STATE_ACCEPTED = 3,
		STATE_COMPLETED = 4,
		STATE_EXPIRED = 5,
		STATE_FAILED = 6
	}

	public enum GP_QuestSortOrder {
		SORT_ORDER_RECENTLY_UPDATED_FIRST 	= 0,
		SORT_ORDER_ENDING_SOON_FIRST 		= 1
	}

	public enum GP_RTM_RoomStatus {
		/// <summary>
		/// The -1 variant sits outside the status range 0–3; a default of 0 reads
		/// ROOM_STATUS_INVITING.
		/// </summary>
		ROOM_VARIANT_DEFAULT 	= -1,
		ROOM_STATUS_INVITING 	= 0,
		ROOM_STATUS_AUTO_MATCHING 	= 1,
		ROOM_STATUS_CONNECTING 	= 2,
		ROOM_STATUS_ACTIVE 		= 3
	}

	public enum GP_RTM_ParticipantStatus {
		STATUS_NOT_INVITED_YET 	= 0,
		STATUS_INVITED 			= 1,
		STATUS_JOINED 			= 2,
		STATUS_DECLINED 		= 3,
		STATUS_LEFT 			= 4,
		STATUS_FINISHED 		= 5,
		STATUS_UNRESPONSIVE 	= 6
	}


	public enum GP_RTM_MessageType {
		/// <summary>
		/// Same 0/1 values as GP_RTM_PackageType below; the two types only convert through an
		/// explicit cast, e.g. (GP_RTM_PackageType)GP_RTM_MessageType.Unreliable gives UNRELIABLE.
		/// </summary>
		Reliable 		= 0,
		Unreliable 		= 1
	}

	public enum GP_RTM_PackageType {
		RELIABLE 	= 0,
		UNRELIABLE 	= 1
	}

	public enum GPBoardTimeSpan {
		TODAY 		= 0,
		WEEK 		= 1,
		ALL_TIME 	= 2
	}

	public enum GPCollectionType {
		GLOBAL,
		FRIENDS
	}

	public enum GPLogLevel {
		/// <summary>
		/// Declared from least to most severe, VERBOSE 0 through ERROR 3, so numeric comparison
		/// orders by severity.
		/// </summary>
		VERBOSE,
		INFO,
		WARNING,
		ERROR
	}

	public enum GPConnectionState {
		/// <summary>
		/// Implicit 0–3 in connection order; default is STATE_UNCONFIGURED.
		/// </summary>
		STATE_UNCONFIGURED,
		STATE_DISCONNECTED,
		STATE_CONNECTING,
		STATE_CONNECTED
	}

	public enum GP_TBM_MatchesSortOrder {
		SORT_ORDER_MOST_RECENT_FIRST = 0,
		SORT_ORDER_SOCIAL_AGGREGATION = 1
	}

	public enum GP_GamesActivityResultCodes {
		/// <summary>
		/// The first three codes repeat AdroidActivityResultCodes; the rest start at 10001 and run
		/// to 10008 without gaps.
		/// </summary>
		RESULT_OK 				= -1,
		RESULT_CANCELED 		= 0,
		RESULT_FIRST_USER 		= 1,
		RESULT_RECONNECT_REQUIRED = 10001,
		RESULT_SIGN_IN_FAILED 	= 10002,
		RESULT_LICENSE_FAILED 	= 10003,
		RESULT_APP_MISCONFIGURED = 10004,
		RESULT_LEFT_ROOM 		= 10005,
		RESULT_NETWORK_FAILURE 	= 10006,
		RESULT_SEND_REQUEST_FAILED 	= 10007,
		RESULT_INVALID_ROOM 	= 10008
	}

	public enum GPGameRequestType {
		/// <summary>
		/// Starts at 1, so 0 has no name.
		/// </summary>
		TYPE_GIFT 				= 1,
		TYPE_WISH 				= 2
	}

	public enum GoogleGender {
		/// <summary>
		/// Unknown is first, so it is the default; FB_Gender further down starts at 1 and has no 0
		/// member.
		/// </summary>
		Unknown, 
		Male,
		Female
	}


//--------------------------------------
// 	OTHER ENUMS
//--------------------------------------

public enum AndroidDialogResult {
        /// <summary>
        /// Implicit 0–5 in declared order, so YES is the default.
        /// </summary>
        YES, 
        NO, 
        RATED,
        REMIND,
        DECLINED,
        CLOSED
}

public enum ScreenPosition {
        /// <summary>
        /// Nine positions numbered 0–8 row by row, top to bottom and left to right: value / 3 gives
        /// the row and value % 3 the column, e.g. Right = 5 is row 1, column 2.
        /// </summary>
        UpperLeft, 
        UpperMiddle, 
        UpperRight,
        Left,
        Middle,
        Right,
        LowerLeft,
        LowerMiddle,
        LowerRight
}


public enum InstagramPostResult {
   /// <summary>
   /// RESULT_OK is 0 here, unlike the -1 of the activity result enums above.
   /// </summary>
   RESULT_OK, 
   NO_APPLICATION_INSTALLED,
   USER_CANCELLED,
   SYSTEM_VERSION_ERROR,
   INTERNAL_EXCEPTION 
}


//--------------------------------------
// 	GAME SERVICES
//--------------------------------------

	public enum GP_AppStateStatusCodes {
		/// <summary>
		/// Codes skip 8–13 and jump to 2000 for write and key errors; an int in a gap casts to an
		/// unnamed value.
		/// </summary>
		STATUS_OK 										= 0,
		STATUS_INTERNAL_ERROR  							= 1,
		STATUS_CLIENT_RECONNECT_REQUIRED 				= 2,
		STATUS_NETWORK_ERROR_STALE_DATA 				= 3,
		STATUS_NETWORK_ERROR_NO_DATA 					= 4,
		STATUS_NETWORK_ERROR_OPERATION_DEFERRED 		= 5,
		STATUS_NETWORK_ERROR_OPERATION_FAILED 			= 6,
		STATUS_DEVELOPER_ERROR 							= 7,
		STATUS_INTERRUPTED 								= 14,
		STATUS_TIMEOUT 									= 15,
		STATUS_WRITE_OUT_OF_DATE_VERSION 				= 2000,
		STATUS_WRITE_SIZE_EXCEEDED 						= 2001,
		STATUS_STATE_KEY_NOT_FOUND						= 2002,
		STATUS_STATE_KEY_LIMIT_EXCEEDED					= 2003
	}

public enum GPAchievementState {
    /// <summary>
    /// Implicit 0–2, so a default reads STATE_UNLOCKED.
    /// </summary>
    STATE_UNLOCKED,
    STATE_REVEALED,
    STATE_HIDDEN
}

	public enum GPAchievementType {
		TYPE_STANDARD,
		TYPE_INCREMENTAL
	}

//--------------------------------------
// 	PERMISSIONS
//--------------------------------------

public enum AN_PermissionState {
    /// <summary>
    /// Granted is 0 and denied -1, so an unset value reads as granted.
    /// </summary>
    PERMISSION_GRANTED = 0, 
	PERMISSION_DENIED = -1
}


//--------------------------------------
// 	Google+ 
//--------------------------------------

    public enum AN_PlusBtnAnnotation {
        ANNOTATION_NONE,
        ANNOTATION_BUBBLE,
        ANNOTATION_INLINE
    }

    public enum AN_PlusBtnSize {
        SIZE_SMALL,
        SIZE_MEDIUM,
        SIZE_TALL,
        SIZE_STANDARD
    }



//--------------------------------------
// 	GOOGLE AD MOD
//--------------------------------------

    public enum GADBannerSize {
        /// <summary>
        /// Sizes start at 1; 0 names no size.
        /// </summary>
        BANNER = 1,
        SMART_BANNER = 2,
        FULL_BANNER = 3,
        LEADERBOARD = 4,
        MEDIUM_RECTANGLE = 5
    }


    public enum GADInAppResolution {
        RESOLUTION_SUCCESS,
        RESOLUTION_FAILURE,
        RESOLUTION_INVALID_PRODUCT,
        RESOLUTION_CANCELLED
    }


//--------------------------------------
// 	Licensing
//--------------------------------------

    public enum AN_LicenseRequestResult {
        /// <summary>
        /// RESULT_LICENSED is 0 and so also the default value.
        /// </summary>
        RESULT_LICENSED,
        RESULT_RETRY,
        RESULT_NOT_LICENSED,
        ERROR_CHECK_IN_PROGRESS,
        ERROR_INVALID_PACKAGE_NAME,
        ERROR_INVALID_PUBLIC_KEY,
        ERROR_MISSING_PERMISSION,
        ERROR_NON_MATCHING_UID,
        ERROR_NOT_MARKET_MANAGED,
        ERROR_UNKNOWN
    }


//--------------------------------------
// 	SOOMLA
//--------------------------------------


    public enum AN_SoomlaSocialProvider {
        /// <summary>
        /// Providers start at 1, leaving 0 unnamed.
        /// </summary>
        FACEBOOK 	= 1,
        TWITTER 	= 2,
        GOOGLE 		= 3,
        INSTAGRAM 	= 4
    }

    public enum AN_SoomlaEventType {
        SOOMLA_EVENT_STARTED 	= 1,
        SOOMLA_EVENT_FINISHED 	= 2,
        SOOMLA_EVENT_CNACELED 	= 3,
        SOOMLA_EVENT_FAILED 	= 4
    }



//--------------------------------------
// 	PARSE
//--------------------------------------

public enum AN_PushNotificationService {
    Google,
    OneSignal,
    Parse
}



//--------------------------------------
// 	Facebook API Enums
//--------------------------------------

	public enum FB_RequestActionType {
		Send,
		AskFor,
		Turn,
		Undefined
	}

//--------------------------------------
// 	Facebook API Enums
//--------------------------------------

	public enum FB_HttpMethod {
		GET,
		POST,
		DELETE
	}

	public enum FB_Gender {
		/// <summary>
		/// Starts at 1, so default 0 is neither member.
		/// </summary>
		Male 		= 1,
		Female 		= 2
	}

	public enum FB_AppRequestState {
		Pending,
		Deleted
	}

	public enum FB_PermissionStatus {
		Granted,
		Declined
	}
		
	public enum FB_ProfileImageSize {
		/// <summary>
		/// Member names are lowercase, so ToString() returns them exactly as written, e.g.
		/// "square".
		/// </summary>
		large,
		normal,
		small,
		square
	}


//--------------------------------------
// 	GoogleVRHepler
//--------------------------------------


public interface ICardboardPointer {
  /// Called when head tracking is enabled.
  void OnGazeEnabled();

  /// Called when head tracking is disabled.
  void OnGazeDisabled();

  /// Called when a GameObject begins to be gazed upon.
  void OnGazeStart(Camera camera, GameObject targetObject,
                   Vector3 intersectionPosition);

  /// Called continuously while a GameObject is being gazed upon.
  void OnGazeStay(Camera camera, GameObject targetObject,
                  Vector3 intersectionPosition);

  /// Called when a GameObject is no longer being gazed upon.
  void OnGazeExit(Camera camera, GameObject targetObject);

  /// Called when the Cardboard trigger has been engaged.
  void OnGazeTriggerStart(Camera camera);

  /// Called when the Cardboard trigger has been released after being engaged
  /// in the previous frame.
  void OnGazeTriggerEnd(Camera camera);
}
