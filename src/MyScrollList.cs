/// <summary>
/// Scroll list with pull to update. When the list is let go pulled past its start or its end
/// (OnReleasePulled), the release handler is called, in refresh mode only; IsUpdatetopSign tells
/// that it was the start. The screen calls ReleaseUpdateOk when the update has arrived.
/// </summary>
public class MyScrollList : UIScrollList
{
    public delegate void ReleaseUpdateDelegate();

    public bool IsRefreshMood;
    public bool IsUpdatetopSign;

    ReleaseUpdateDelegate releaseUpdateDele;

    public void SetReleaseUpdateDelegate(ReleaseUpdateDelegate del)
    {
        releaseUpdateDele = del;
    }

    public void ReleaseUpdateOk()
    {
        IsUpdatetopSign = false;
    }

    // pulledpos: where the list was let go, below 0 past the start, above 1 past the end
    public void OnReleasePulled(float pulledpos)
    {
        if (!IsRefreshMood || (pulledpos >= 0 && pulledpos <= 1))
            return;
        IsUpdatetopSign = pulledpos < 0;
        if (releaseUpdateDele != null)
            releaseUpdateDele();
    }
}
