/*
 * Base classes for UI managers and UI groups. Both constructors call the abstract init, so a
 * subclass's init runs before its own constructor body but after its field initializers.
 * UIMangerBase gives empty defaults for its input and update hooks.
 */
using UnityEngine;


/// <summary>
/// UI管理器基类
/// </summary>
public abstract class UIMangerBase : IUIManger
{
    public abstract void init();
    public abstract void getIn();
    public abstract void getOut();
    public UIMangerBase()
    {
        init();
    }
    /// <summary>
    /// Empty defaults: a subclass that does not override a hook ignores that event.
    /// </summary>
    public virtual void pressButton(string button_name)
    {

    }
    public virtual void holdButton(string button_name)
    {

    }
    public virtual void drag(string button_name, Vector2 delta)
    {

    }
    public virtual void refresh()
    {

    }
    public virtual void updata()
    {

    }
    public virtual void fixUpdata()
    {

    }
    public class Group_GameObj
    {
        System.Collections.Generic.List<GameObject> obj;

        public Group_GameObj()
        {
        }
        /// <summary>
        /// The list is created on the first add; setVisible before any add does nothing.
        /// </summary>
        public void add(GameObject gameObject)
        {
            if (obj == null)
            {
                obj = new System.Collections.Generic.List<GameObject>();
            }
            obj.Add(gameObject);
        }
        public void setVisible(bool isVisible)
        {
            if (obj == null)
            {
                return;
            }
            for(int i = 0; i < obj.Count; i ++)
            {
                obj[i].SetActiveRecursively(isVisible);
            }
        }
    }
}



public abstract class UIColony : IUIColony
{
    public UIColony()
    {
        init();
    }
    public abstract void init();
    public abstract void refresh();
}
