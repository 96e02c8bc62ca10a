/*
 * A tree-view node that stores a numeric node type and a menu type, and can also hold an LDAP
 * entry, an id string and two untyped object slots. The class itself only stores these values.
 * Code that reads a node chooses what to do from GetNodeType and GetMenuType. The constructor that
 * takes an LDAP entry derives both types from the entry's type code. Every other constructor sets
 * the node type to NT_DEFAULT and leaves the menu type at the int default of 0, which equals
 * MENU_DEFAULT. SetNodeType can later overwrite the node type with any integer, but the menu type
 * has no setter, so it is fixed once the node is built.
 */
namespace ap.share
{
public class MenuNode : System.Windows.Forms.TreeNode
{
  /// <summary>
  /// Node-type codes returned by GetNodeType. They run from 0x00 to 0x0b, then restart at 0x64
  /// (100) and rise by one up to 0xb9 (185), so no two codes share a value.
  /// </summary>
  public const int NT_DEFAULT = 0x00000000;
  public const int NT_USERS = 0x00000001;
  public const int NT_USERS_USER = 0x00000002;
  public const int NT_USERS_OU = 0x00000003;
  public const int NT_USERS_GROUP = 0x00000004;
  public const int NT_DEVICES = 0x00000005;
  public const int NT_DEVICES_OU = 0x00000006;
  public const int NT_ADMINISTRATOR = 0x00000007;
  public const int NT_USER_MANAGEMENT = 0x00000008;
  public const int NT_DEVICE_MANAGEMENT = 0x00000009;
  public const int NT_LDAP_SERVERS = 0x0000000a;
  public const int NT_LDAP_SERVER = 0x0000000b;
  public const int NT_PHONE_ADDRESS = 0x00000064;
  public const int NT_ROUTE_ADDRESS = 0x00000065;
  public const int NT_PARTITION = 0x00000066;
  public const int NT_CALL_CLASS = 0x00000067;
  public const int NT_TRANSLATION_RULE = 0x00000068;
  public const int NT_CENTREX_GROUP = 0x00000069;
  public const int NT_HUNT = 0x0000006a;
  public const int NT_PICKUP_GROUP = 0x0000006b;
  public const int NT_PARK = 0x0000006c;
  public const int NT_SERVICE_ADDRESS = 0x0000006d;
  public const int NT_CALLMANAGERS_LIST = 0x0000006e;
  public const int NT_CONFERENCE_ROOMS = 0x0000006f;
  public const int NT_MCUS = 0x00000070;
  public const int NT_EVENT_CONFIGURATION = 0x00000071;
  public const int NT_EVENT_MONITORING = 0x00000072;
  public const int NT_ACTIVE_CALL_MONITORING = 0x00000073;
  public const int NT_TRACE_MONITORING = 0x00000074;
  public const int NT_CALL_HISTORY = 0x00000075;
  public const int NT_ACTIVE_CONFERENCES = 0x00000076;
  public const int NT_COLOR_RING = 0x00000077;
  public const int NT_PREFERENCE_PROFILE = 0x00000078;
  public const int NT_GLOBAL_ROUTE_ADDRESS = 0x00000079;
  public const int NT_SYNC = 0x0000007a;
  public const int NT_PARK_GROUP = 0x0000007b;
  public const int NT_MUSIC_N_ANNOUNCEMENT_SERVICE = 0x0000007c;
  public const int NT_ATTENDANT_SERVICE = 0x0000007d;
  public const int NT_VOICE_MAIL_SERVICE = 0x0000007e;
  public const int NT_TERMINAL = 0x0000007f;
  public const int NT_TRUNK = 0x00000080;
  public const int NT_ADD_TERMINAL = 0x00000081;
  public const int NT_ADD_TRUNK = 0x00000082;
  public const int NT_ADD_GATEKEEPER = 0x00000083;
  public const int NT_ADD_PROXY = 0x00000084;
  public const int NT_IVR_SERVICE = 0x00000085;
  public const int NT_ROUTING_FILTER = 0x00000086;
  public const int NT_MESSENGER_CONFIGURATION = 0x00000087;
  public const int NT_PRESENCE_GROUP = 0x00000088;
  public const int NT_PUBLIC_COMMON_DIRECTORY = 0x00000089;
  public const int NT_SERVER = 0x0000008a;
  public const int NT_RTP_PROXYS = 0x0000008b;
  public const int NT_NETWORK_DOMAIN = 0x0000008c;
  public const int NT_DEVICE_POOL = 0x0000008d;
  public const int NT_REGION = 0x0000008e;
  public const int NT_SMART_DIRECTORY_CLUSTER = 0x0000008f;
  public const int NT_SMART_DIRECTORY_PREFERENCE = 0x00000090;
  public const int NT_CALL_PATTERN = 0x00000091;
  public const int NT_FAULT_HISTORY = 0x00000092;
  public const int NT_LOCATION = 0x00000093;
  public const int NT_SYSTEM_MONITORING = 0x00000094;
  public const int NT_AUDIO_CODEC_CLASS = 0x00000095;
  public const int NT_VIDEO_CODEC_CLASS = 0x00000096;
  public const int NT_DEVICE_PROFILE = 0x00000097;
  public const int NT_TRANSLATION_PATTERN = 0x00000098;
  public const int NT_ROUTING_GROUP = 0x00000099;
  public const int NT_ROUTING_LIST = 0x0000009a;
  public const int NT_SERVICE_CODE = 0x0000009b;
  public const int NT_AAR_GROUP = 0x0000009c;
  public const int NT_DEVICE_MONITORING = 0x0000009d;
  public const int NT_CALL_USAGE_STATISTICS = 0x0000009e;
  public const int NT_NUMBER_OF_CALL_STATISTICS = 0x0000009f;
  public const int NT_INCOMPLETION_CALL_STATISTICS = 0x000000a0;
  public const int NT_RANKING_STATISTICS = 0x000000a1;
  public const int NT_LOCATION_GROUP = 0x000000a2;
  public const int NT_PHONENUMBER_DIGITMAP = 0x000000a3;
  public const int NT_PS_PREFERENCE = 0x000000a4;
  public const int NT_SPEEDBUTTON_PROFILE = 0x000000a5;
  public const int NT_PRESENCE = 0x000000a6;
  public const int NT_MEDIA_CLASS = 0x000000a7;
  public const int NT_CONFERENCE_SCHEDULE = 0x000000a8;
  public const int NT_PRESENCE_SESSION_MONITORING = 0x000000a9;
  public const int NT_CM_SYSTEM_MONITORING = 0x000000aa;
  public const int NT_PRESENCE_SERVER = 0x000000ab;
  public const int NT_MCU_SYSTEM_MONITORING = 0x000000ac;
  public const int NT_PRES_SYSTEM_MONITORING = 0x000000ad;
  public const int NT_MEDIA_SERVER = 0x000000ae;
  public const int NT_MS_PREFERENCE = 0x000000af;
  public const int NT_MS_SERVICE_ADDRESS = 0x000000b0;
  public const int NT_HOLIDAY = 0x000000b1;
  public const int NT_PACKAGE_MANAGEMENT = 0x000000b2;
  public const int NT_ANNOUNCEMENT_MANAGEMENT = 0x000000b3;
  public const int NT_ANNOUNCEMENT_SETTING = 0x000000b4;
  public const int NT_MS_SYSTEM_MONITORING = 0x000000b5;
  public const int NT_MS_SESSION_MONITORING = 0x000000b6;
  public const int NT_ADDRESS_POOL = 0x000000b7;
  public const int NT_MEDIA_SYSTEM_MONITORING = 0x000000b8;
  public const int NT_RBTMOH_CONFIG = 0x000000b9;

  /// <summary>
  /// Menu-type codes returned by GetMenuType. MENU_DEFAULT equals the zero an int field starts at,
  /// and MENU_USERS is the only other code assigned here.
  /// </summary>
  public const int MENU_DEFAULT = 0;
  public const int MENU_USERS  = 1;
  public const int MENU_DEVICES = 2;
  public const int MENU_CONFERENCE = 3;

  /// <summary>
  /// Set by every constructor and by SetNodeType. It is expected to hold an NT_ code, but nothing
  /// checks that.
  /// </summary>
  private int     m_iNodeType;
  /// <summary>
  /// Written only by the LDAP-entry constructor, for entry type codes 0 to 2; in every other case
  /// it stays 0.
  /// </summary>
  private int     m_iMenuType;
  /// <summary>
  /// Public field that is also reached through SetLdapEntry and getLdapEntry. It is null unless the
  /// LDAP constructor or SetLdapEntry assigned it.
  /// </summary>
  public ap.share.CLdapEntry m_oEntry;

  /// <summary>
  /// The class never reads or changes this flag itself; callers use it through IsSerched.
  /// </summary>
  private bool    m_bIsSearched = false;
  public bool  IsSerched
  {
    get { return m_bIsSearched;}
    set { m_bIsSearched = value;}

  }

  /// <summary>
  /// Untyped slots that the class never inspects. Callers must cast them back to whatever type they
  /// stored.
  /// </summary>
  private object  m_oDS = null;
  private object  m_oForm = null;
  /// <summary>
  /// Starts as an empty string rather than null.
  /// </summary>
  private string  m_sId = "";

  public MenuNode()
  {
    m_iNodeType = NT_DEFAULT;
  }

  public MenuNode(string Text) : base(Text)
  {
    m_iNodeType = NT_DEFAULT;
  }

  public MenuNode( string Text, int ImageIndex, int SelectedImageIndex ) : base( Text, ImageIndex, SelectedImageIndex )
  {
    m_iNodeType = NT_DEFAULT;
  }

  public MenuNode(string Text, int ImageIndex, int SelectedImageIndex, System.Windows.Forms.TreeNode[] children) : base( Text, ImageIndex, SelectedImageIndex,children)
  {
    m_iNodeType = NT_DEFAULT;
  }

  /// <summary>
  /// Maps the entry's type code to a node type: 0 gives NT_USERS_USER, 1 gives NT_USERS_OU and 2
  /// gives NT_USERS_GROUP, each with MENU_USERS. For example, code 1 yields node type 3 and menu
  /// type 1. Any other code gives NT_DEFAULT and leaves the menu type at 0. A null oEntry throws a
  /// NullReferenceException at the first getEntryType call.
  /// </summary>
  public MenuNode(string Text, ap.share.CLdapEntry oEntry):base(Text)
  {
    m_oEntry = oEntry;
    if ( oEntry.getEntryType() ==  0)
    {
      m_iNodeType = NT_USERS_USER;
      m_iMenuType = MENU_USERS;
    }



    else if ( oEntry.getEntryType() == 1)
    {
      m_iNodeType = NT_USERS_OU;
      m_iMenuType = MENU_USERS;
    }

    else if ( oEntry.getEntryType() == 2)
    {
      m_iNodeType = NT_USERS_GROUP;
      m_iMenuType = MENU_USERS;
    }

    else  m_iNodeType = NT_DEFAULT;
  }

  /// <summary>
  /// Changes only the node type; the menu type and the LDAP entry stay as they were built.
  /// </summary>
  public void SetNodeType(int NodeType)
  {
    m_iNodeType = NodeType;
  }
  public int GetNodeType()
  {
    return m_iNodeType;
  }
  public int GetMenuType()
  {
    return m_iMenuType;
  }
  /// <summary>
  /// Replaces the entry without recomputing the node or menu type, unlike the constructor that
  /// takes an entry.
  /// </summary>
  public void SetLdapEntry(CLdapEntry entry)
  {
    m_oEntry = entry;
  }
  public CLdapEntry getLdapEntry()
  {
    return m_oEntry;
  }
  public string Id
  {
    get  { return m_sId; }
    set  { m_sId = value; }
  }

  /// <summary>
  /// Alias for TreeNode.Text, so setting it changes the label the tree shows.
  /// </summary>
  public string NodeText{

    get  { return Text; }
    set  { Text = value; }

  }

  public object DS
  {
   get{ return m_oDS;}
   set {m_oDS = value;}
  }

  public object Forms
  {
    get{ return m_oForm;}
    set {m_oForm = value;}
  }

  /// <summary>
  /// Returns the bare label instead of the base TreeNode format, so string conversions show only
  /// the node text.
  /// </summary>
  public override string ToString()
  {
    return Text;
  }
}
}
