namespace ap.share
{
/// <summary>
/// A directory (LDAP) entry as a MenuNode carries it. Its type code tells the kind of entry:
/// 0 user, 1 organisational unit, 2 group; MenuNode classifies the node by it.
/// </summary>
public class CLdapEntry
{
  private int m_iEntryType;

  public CLdapEntry(int iEntryType)
  {
    m_iEntryType = iEntryType;
  }

  public int getEntryType()
  {
    return m_iEntryType;
  }
}
}
