namespace BusinessEntity;

/// <summary>
/// The scan setting of a poker site and game type: Text is its ROI list, one seat region a line.
/// </summary>
public class ScanTableSetting
{
    public string Text { get; set; }
}
