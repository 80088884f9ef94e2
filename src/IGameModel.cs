/*
 * Interface for a game mode's lifecycle around a StageInfo level: setup, play, end, checks for
 * completion and two tasks, and star and gold counts.
 */
using System;
using jalriNor.Excel;

public interface IGameModel
{
    void Init();   
    void Play(StageInfo level);
    void End();
    Boolean Check();    
    StageInfo GetLevelInfo();
    int GetStarCount();
    String GetTrick(String name);
    void TipToStart();
    void Quit();
    void DiedRefresh();    
    Boolean CheckTask1();
    Boolean CheckTask2();
    void AddGold(int count);
    int GetGold();
}
