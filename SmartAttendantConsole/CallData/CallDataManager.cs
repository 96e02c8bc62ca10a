/*
 * Keeps soft-key definitions in untyped ArrayLists and finds them by integer id with linear scans,
 * where the first match wins and null or an empty string means not found. SoftKeyManager holds two
 * static lists keyed by terminal type: terminals, which hold groups of SoftKey entries, and
 * templates, which hold a flat list of SoftKey entries. A lookup goes from the manager to a
 * terminal or template by type, then to a group or key by id. SoftKeyDescrtptionList is a separate
 * static flat list used to turn a key id into its description. No add method checks for duplicate
 * ids, so a later entry with a repeated id is hidden behind the earlier one.
 */
using System.Collections;

namespace SmartAttendantConsole.CallData
{
	//
	// 소프트키 하나에 대한 정보
	//
	public class SoftKeyButton
	{
	
		public int	_id;
		public int	_groupId;
		public int	_callId;
		public string	_name = string.Empty;
		public string	_desc = string.Empty;
		
		/// <summary>
		/// The parameters come in the order id, name, group, callId, desc, which is not the order
		/// of the fields, so positional callers must pass name second and group third.
		/// </summary>
		public SoftKeyButton(int id, string name, int group, int callId, string desc)
		{
			_id = id;
			_name = name;			
			_groupId = group;
			_callId = callId;
			_desc = desc;
		}
	}
	
	//
	// cfg 소프트키의 소프트키 프린트 리스트
	//
	public class SoftKey
	{
		public int _id;
		public string _name = string.Empty;
		public string _desc = string.Empty;
		
		public SoftKey(int id, string name, string desc)
		{
			_id = id;
			_name = name;
			_desc = desc;
		}
	}	
		
	//
	//cti 소프트 키의 소프트키 프린트 리스트
	//
	public class SoftKeyDescrtptionList
	{
		/// <summary>
		/// This list is static and shared by every instance; only initialize and the remove
		/// methods empty it.
		/// </summary>
		public static ArrayList _softKeyList = new ArrayList();

		public SoftKeyDescrtptionList()
		{
		}
		
		~SoftKeyDescrtptionList()
		{
		}

		public static void initialize()
		{
			_softKeyList.Clear();
		}
		
		public static void addSoftKey(SoftKey key)
		{
			_softKeyList.Add(key);
		}
				
		/// <summary>
		/// Returns the first entry whose _id matches, or null when the list is empty or has no
		/// match; for example, with two keys of id 5, only the one added first is ever returned.
		/// </summary>
		public static SoftKey getSoftKey(int SoftKeyId)
		{
			SoftKey returnVal=null;
			int i;
			for(i=0;i<_softKeyList.Count;i++)
			{
				// The cast assumes every element is a SoftKey, which holds as long as elements
				// arrive only through addSoftKey and not through the public list directly.
				SoftKey key = (SoftKey)_softKeyList[i];
				
				if(key._id == SoftKeyId)
				{	
					returnVal=(SoftKey)_softKeyList[i];
					break;
				}
			}
			return returnVal;
		}

		/// <summary>
		/// Uses the same scan as getSoftKey but returns the description; an unknown id gives
		/// string.Empty, so a caller cannot tell a missing key from a key whose description is
		/// empty.
		/// </summary>
		public static string getSoftKeyDesc(int SoftKeyId)
		{
			string returnVal=string.Empty;
			int i;
			for(i=0;i<_softKeyList.Count;i++)
			{
				SoftKey key = (SoftKey)_softKeyList[i];
				
				if(key._id == SoftKeyId)
				{	
					returnVal=key._desc;
					break;
				}
			}
			return returnVal;




		}
				
		/// <summary>
		/// Removes only the first match; breaking right after RemoveAt also avoids skipping the
		/// element that shifts into slot i.
		/// </summary>
		public static void removeSoftKey(int SoftKeyId)
		{
			int i;
			for(i=0;i<_softKeyList.Count;i++)
			{
				SoftKey  key= (SoftKey)_softKeyList[i];
				
				if(key._id == SoftKeyId)
				{
					_softKeyList.RemoveAt(i);
					break;
				}
			}
		}

		public static void removeAllSoftKey() {
		_softKeyList.Clear();
	}
		

	}

	// 
	// cfg 하나의 소프트키 그룹
	//
	public class SoftKeyGroup
	{
		/// <summary>
		/// SoftKeyTerminal.getSoftKeyGroup matches on this id.
		/// </summary>
		public int _groupId;
		public ArrayList _softKeyGroup = new ArrayList();
			
		public SoftKeyGroup(int groupId)
		{
			_groupId = groupId;
		}
		
		~SoftKeyGroup()
		{
			_softKeyGroup.Clear();
		}

		public void addSoftKey(SoftKey key)
		{
			_softKeyGroup.Add(key);
		}
		
		public void removeSoftKey(int SoftKeyId)
		{
			int i;
			for(i=0;i<_softKeyGroup.Count;i++)
			{
				SoftKey  key = (SoftKey)_softKeyGroup[i];
				
				if(key._id == SoftKeyId)
				{
					_softKeyGroup.RemoveAt(i);
					break;
				}
			}		
		}

		public void removeAllSoftKey()
		{
			_softKeyGroup.Clear();
		}		
	}

	//
	// 하나의 단말에 대한 모델 그룹 (실제 현황판 cfg를 정의하는 곳)
	//
	public class SoftKeyTerminal
	{
		/// <summary>
		/// SoftKeyManager.getSoftTerminal matches on this type; templates keep their own type in a
		/// separate list.
		/// </summary>
		public int	_softKeyTerminalType;
		public ArrayList _softKeyGroupList = new ArrayList();
		
		public SoftKeyTerminal(int softKeyTerminalType)
		{
			_softKeyTerminalType = softKeyTerminalType;
		}

		~SoftKeyTerminal()
		{
			_softKeyGroupList.Clear();			
		}
		
		/// <summary>
		/// The early return for an empty list gives the same null the loop would give by falling
		/// through; otherwise returns the first group with this id.
		/// </summary>
		public SoftKeyGroup getSoftKeyGroup(int SoftKeyGroupId)
		{
			if(_softKeyGroupList.Count==0)
			{
				return null;
			}

			int i;

			for(i=0;i<_softKeyGroupList.Count;i++)
			{
				SoftKeyGroup key = (SoftKeyGroup)_softKeyGroupList[i];
				
				if(key._groupId == SoftKeyGroupId)
				{
					return key;
				}
			}			
			return null;
		}

		public void addSoftKeyGroup(SoftKeyGroup group)
		{
			_softKeyGroupList.Add(group);
		}
				
		public void removeSoftKeyGroup(int SoftKeyGroupId)
		{
			int i;
			for(i=0;i<_softKeyGroupList.Count;i++)
			{
				SoftKeyGroup  key = (SoftKeyGroup)_softKeyGroupList[i];
				
				if(key._groupId == SoftKeyGroupId)
				{
					_softKeyGroupList.RemoveAt(i);
					break;
				}
			}
		}

		public void removeAllSoftKeyGroup() {
			_softKeyGroupList.Clear();
		}		
	}

	//
	//  cti 소프트키 리스트
	//
	public class SoftKeyTemplate
	{
		/// <summary>
		/// SoftKeyManager.getSoftKeyTemplate matches on this type.
		/// </summary>
		public int	_softKeyTerminalType;
		public ArrayList _softKeyList = new ArrayList();
		
		public SoftKeyTemplate(int softKeyTerminalType)
		{
			_softKeyTerminalType = softKeyTerminalType;
		}

		~SoftKeyTemplate()
		{
			_softKeyList.Clear();			
		}
		
		public SoftKey getSoftKey(int softKeyId)
		{
			if(_softKeyList.Count==0)
			{
				return null;
			}

			int i;

			for(i=0;i<_softKeyList.Count;i++)
			{
				SoftKey key = (SoftKey)_softKeyList[i];
				
				if(key._id == softKeyId)
				{
					return key;
				}
			}			
			return null;
			
		}

		public void addSoftKey(SoftKey softkey)
		{
			_softKeyList.Add(softkey);
		}
				
		public void removeSoftKey(int SoftKeyId)
		{
			int i;
			for(i=0;i<_softKeyList.Count;i++)
			{
				SoftKey  key= (SoftKey)_softKeyList[i];
				
				if(key._id == SoftKeyId)
				{
					_softKeyList.RemoveAt(i);
					break;
				}
			}
		}

		/// <summary>
		/// Empties this template's flat key list, since templates hold keys and have no groups.
		/// </summary>
		public void removeAllSoftKeyGroup() {
			_softKeyList.Clear();
		}
	
}

	//
	// cfg 및 cti 소프트 키 리스트
	//
	public class SoftKeyManager
	{	
		
		/// <summary>
		/// Holds SoftKeyTerminal objects and is shared by every caller, because it is static.
		/// </summary>
		public static ArrayList _softKeyTerminalList = new ArrayList();
		/// <summary>
		/// Holds SoftKeyTemplate objects and is filled and searched independently of the terminal
		/// list, so a type can appear in one list and not the other.
		/// </summary>
		public static ArrayList _softKeyTemplateList = new ArrayList();

		public SoftKeyManager()
		{
		}
		
		public static void initialize()
		{
			_softKeyTerminalList.Clear();
			_softKeyTemplateList.Clear();
		}

		/// <summary>
		/// Looks up in two steps: first the template by terminal type, then the key by id. For
		/// example, (3, 10) returns null if no template has type 3 or if that template has no key
		/// 10.
		/// </summary>
		public static SoftKey getTemplateSoftKey(int terminalType, int softKeyId)
		{
			SoftKeyTemplate template = getSoftKeyTemplate(terminalType);

			if(template==null)
			{
				return null;
			}

			SoftKey key = template.getSoftKey(softKeyId);
			
			if(key == null)
			{
				return null;
			}
			
			return key;
		}

		public static SoftKeyTemplate getSoftKeyTemplate(int terminalType)
		{
			if(_softKeyTemplateList.Count==0)
			{
				return null;
			}

			int i;

			for(i=0;i<_softKeyTemplateList.Count;i++)
			{
				SoftKeyTemplate template = (SoftKeyTemplate)_softKeyTemplateList[i];
				
				if(template._softKeyTerminalType == terminalType)
				{
					return template;
				}
			}			
			return null;
		}		
			
		/// <summary>
		/// Returns a SoftKeyGroup, not a single key, by finding the terminal by type and then the
		/// group by id inside it.
		/// </summary>
		public static SoftKeyGroup getSoftKey(int terminalType, int softKeyGroupId)
		{
			SoftKeyTerminal terminal = getSoftTerminal(terminalType);

			if(terminal==null)
			{
				return null;
			}

			SoftKeyGroup group = terminal.getSoftKeyGroup(softKeyGroupId);
			
			if(group == null)
			{
				return null;
			}
			
			return group;
		}

		public static SoftKeyTerminal getSoftTerminal(int terminalType)
		{
			if(_softKeyTerminalList.Count==0)
			{
				return null;
			}


			int i;

			for(i=0;i<_softKeyTerminalList.Count;i++)
			{
				SoftKeyTerminal terminal = (SoftKeyTerminal)_softKeyTerminalList[i];
				
				if(terminal._softKeyTerminalType == terminalType)
				{
					return terminal;
				}
			}			
			return null;
		}
		
		/// <summary>
		/// Appends without checking; if a terminal with the same type already exists,
		/// getSoftTerminal keeps returning the older one until removeSoftKeyTerminal takes it out.
		/// </summary>
		public static void addSoftKeyTerminal(SoftKeyTerminal terminal)
		{
			_softKeyTerminalList.Add(terminal);
		}
				
		public static void removeSoftKeyTerminal(int terminalType)
		{
			int i;
			for(i=0;i<_softKeyTerminalList.Count;i++)
			{
				SoftKeyTerminal  key= (SoftKeyTerminal)_softKeyTerminalList[i];
				
				if(key._softKeyTerminalType == terminalType)
				{
					_softKeyTerminalList.RemoveAt(i);
					break;
				}
			}
		}

		/// <summary>
		/// This is an instance method, but it clears the static list, so calling it on any instance
		/// empties the terminals for every caller.
		/// </summary>
		public void removeAllSoftKeyTerminal() {
			_softKeyTerminalList.Clear();
		}		
		}
}
