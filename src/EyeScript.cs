/*
 * Runs a horizontally dragged carousel of items that snaps to whole cells. A drag moves
 * mScrollContent with the pointer, and a swipe past 40% of a cell width steps currentIndex by one.
 * OnEndDrag snaps the content and lays the items out around the chosen one so the strip wraps
 * around. It then sends the wrapped index to BlueToothController.ChangeFace, or starts connecting.
 * Start must run before any drag, since it caches the cell width and item count.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class EyeScript : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler {

    public Canvas canvas;
    public RectTransform mScrollContent;
    public GameObject[] items;

    // cell 宽度
    private int cellWidth;
    // item 的个数
    private int itemCount;

    // 初始记录
    private float mStartX;
    // 初始位置
    private Vector2 anchoredPosition;
    private Vector2 toAnchoredPosition;

    private int preIndex = 0;
    private int currentIndex = 0;

    private float oLoacalPositionX;

    // Use this for initialization
    void Start () {
        // The snapping math treats every item as wide as the first one, truncated to an int.
        RectTransform rt = items[0].GetComponent<RectTransform>();
        cellWidth = (int)(rt.sizeDelta.x);
        itemCount = items.Length;
        anchoredPosition = mScrollContent.anchoredPosition;
        oLoacalPositionX = mScrollContent.localPosition.x;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        Vector2 local;
        RectTransformUtility.ScreenPointToLocalPointInRectangle((RectTransform)transform, Input.mousePosition, canvas.worldCamera, out local);
        mStartX = local.x;
        anchoredPosition = mScrollContent.anchoredPosition;
        toAnchoredPosition = mScrollContent.anchoredPosition;
        preIndex = currentIndex;
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector2 local;
        RectTransformUtility.ScreenPointToLocalPointInRectangle((RectTransform)transform, Input.mousePosition, canvas.worldCamera, out local);
        // A pointer more than one cell away from the drag start is ignored and the content stays
        // where it was last set. Because steps count from preIndex, a single drag changes the
        // index by at most one.
        if (Mathf.Abs(mStartX - local.x) > cellWidth) {
            return;
        }

        if (mStartX - local.x > cellWidth * 0.4f) {
            currentIndex = preIndex + 1;
        }

        if (mStartX - local.x < -cellWidth * 0.4f) {
            currentIndex = preIndex - 1;
        }

        // The content follows the pointer from its drag-start position. For example, moving 30
        // units left shifts it 30 units left.
        toAnchoredPosition.x = anchoredPosition.x - (mStartX - local.x);
        mScrollContent.anchoredPosition = toAnchoredPosition;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (!BlueToothController.isConnected)
        {
            // Without a connection the strip always snaps back to the first cell.
            currentIndex = 0;
        }
        Vector3 pos = mScrollContent.localPosition;
        // Example: with cellWidth 200 and currentIndex 2, x = -100 - 400 = -500. A negative index
        // moves the content to the right instead.
        pos.x = -cellWidth * 0.5f - (currentIndex * cellWidth) ;
        mScrollContent.localPosition = pos;

        int currentItemIndex = convertIndex(currentIndex);
        // Items are placed relative to the current one: its left neighbour one cell to the left,
        // its right neighbour one cell to the right, and every other item two cells to the right.
        for (int i = 0; i < itemCount; i++) {
            GameObject currentItem = items[currentItemIndex];
            int leftIndex = convertIndex(currentItemIndex - 1);
            int rightIndex = convertIndex(currentItemIndex + 1);
            if (i == leftIndex)
            {
                Vector3 position = items[i].transform.localPosition;
                position.x = currentItem.transform.localPosition.x - cellWidth;
                items[i].transform.localPosition = position;
            }
            else if (i == rightIndex)
            {
                Vector3 position = items[i].transform.localPosition;
                position.x = currentItem.transform.localPosition.x + cellWidth;
                items[i].transform.localPosition = position;
            }
            else if (i != currentItemIndex)
            {
                Vector3 position = items[i].transform.localPosition;
                position.x = currentItem.transform.localPosition.x + cellWidth * 2;
                items[i].transform.localPosition = position;
            }
        }

        if (!BlueToothController.isConnected)
        {
            BlueToothController.GotoConnect();
        } else {
            BlueToothController.ChangeFace(currentItemIndex);
        }
    }
	
    /// <summary>
    /// Wraps an unbounded step count into an item index in both directions. With 4 items, 5 gives
    /// 1, -1 gives 3 and -4 gives 0.
    /// </summary>
    int convertIndex(int index) {
        int currentItemIndex = 0;
        if(index == 0) {
            currentItemIndex = 0;
        } else if(index > 0) {
            currentItemIndex = Mathf.Abs(index) % itemCount;
        } else {
            if (index % itemCount == 0)
            {
                currentItemIndex = 0;
            }
            else
            {
                currentItemIndex = itemCount - Mathf.Abs(index) % itemCount;
            }
        }
        return currentItemIndex;
    }
}
