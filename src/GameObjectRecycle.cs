/*
 * Wraps GameObjects in recycle items for AbsRecycle, each tracking an in-use flag; releasing an
 * item deactivates its object and all its children and marks it free again.
 */
using System;
using UnityEngine;

public class GameObjectRecycle : AbsRecycle<GameObjectRecycle.GoRecycleItem>
{
    public override GoRecycleItem NewRecycleItem(UnityEngine.Object newObj)
    {
        // The cast throws InvalidCastException when newObj is not a GameObject.
        return new GoRecycleItem() { go = (GameObject)newObj };
    }

    [Serializable]
    public class GoRecycleItem : AbsRecycleItem
    {
        public GameObject go;
        public bool isUsing;
        public override void Retain()
        {
            isUsing = true;
        }

        public override void Release()
        {
            if (go != null)
            {
                go.SetActiveRecursively(false);
            }
            isUsing = false;
        }

        public override Boolean IsUsing()
        {
            return isUsing;
        }
    }
}
