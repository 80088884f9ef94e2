/*
 * Interface for a screen manager: setup, entering and leaving, button presses, holds and drags by
 * name, and per-frame update hooks.
 */
using System;
using UnityEngine;

public interface IUIManger
{
    void init();
    void getIn();
    void getOut();
    void pressButton(String button_name);
    void holdButton(String button_name);
    void drag(String button_name, Vector2 delta);
    void refresh();
    void updata();
    void fixUpdata();
}
