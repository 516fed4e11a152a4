namespace ZALDAREX.ConfigUtility.Types
{
    /// <summary>
    /// StatusChangeEventHandler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void StatusChangeEventHandler(object sender, StatusEventArgs e);
}
