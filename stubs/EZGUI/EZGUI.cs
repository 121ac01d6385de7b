// Stand-in for EZ GUI, the UI kit the game's screens are built with (UIButton, UIPanel, PackedSprite,
// SimpleSprite, SpriteText, UIScrollList, UIListItemContainer and their delegate and interfaces).
// Nothing is drawn: frames, colours, sizes and texts are state that the host's show prints, a panel
// brought in is active and a dismissed one is not, and the host presses a button by name.
using UnityEngine;

public interface IUIObject
{
    GameObject gameObject { get; }
}

public interface IUIListObject : IUIObject { }

public delegate void EZValueChangedDelegate(IUIObject obj);

[RequireComponent(typeof(MeshRenderer))]
public class PackedSprite : MonoBehaviour
{
    public int CurAnimIndex;
    public Color color = new Color(1, 1, 1, 1);
    public float width, height;
    public Rect uvs = new Rect(0, 0, 1, 1);

    public void PlayAnim(int index) { CurAnimIndex = index; }
    public void SetColor(Color c) { color = c; }
    public void SetSize(float w, float h) { width = w; height = h; }
    public void SetUVs(Rect r) { uvs = r; }
    public Rect GetUVs() { return uvs; }
}

[RequireComponent(typeof(MeshRenderer))]
public class SimpleSprite : MonoBehaviour
{
    public Texture texture;
    public float width, height;

    public void SetTexture(Texture t) { texture = t; }
    public void SetSize(float w, float h) { width = w; height = h; }
}

[RequireComponent(typeof(MeshRenderer))]
public class SpriteText : MonoBehaviour
{
    public string Text = "";
}

[RequireComponent(typeof(MeshRenderer))]
public class UIButton : MonoBehaviour, IUIObject
{
    public enum CONTROL_STATE { NORMAL, PRESSED, DISABLED }

    public CONTROL_STATE controlState = CONTROL_STATE.NORMAL;
    EZValueChangedDelegate changed;

    /// <summary>Replaces the handler.</summary>
    public void SetValueChangedDelegate(EZValueChangedDelegate del) { changed = del; }
    public void RemoveValueChangedDelegate(EZValueChangedDelegate del) { changed -= del; }

    /// <summary>A tap: the handler hears of it when the finger lifts.</summary>
    public bool Tap()
    {
        if (changed == null) return false;
        changed(this);
        return true;
    }
}

public class UIPanel : MonoBehaviour
{
    public void BringIn() { gameObject.SetActive(true); }
    public void Dismiss() { gameObject.SetActive(false); }
}

public class UIListItemContainer : MonoBehaviour, IUIListObject { }

public class UIScrollList : MonoBehaviour
{
    public enum ORIENTATION { HORIZONTAL, VERTICAL }

    public ORIENTATION orientation = ORIENTATION.HORIZONTAL;

    /// <summary>A copy of the item under the list.</summary>
    public IUIListObject CreateItem(GameObject prefab)
    {
        GameObject item = (GameObject)Instantiate(prefab);
        item.transform.parent = transform;
        return item.GetComponent<IUIListObject>();
    }
}
