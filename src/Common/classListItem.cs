namespace SPOT.Common
{
  /// <summary>
  /// Carries a value, such as a project ID, from a list to the form that a selection opens.
  /// </summary>
  public class classListItem
  {
    private string m_strValue;

    public classListItem(string strValue)
    {
      m_strValue = strValue;
    }

    public string Value
    {
      get { return m_strValue; }
    }
  }
}
