/*
 * Blocks NGUI touch and mouse input while the event runs. FireEvent saves the current UICamera's
 * input flags and turns both off, and StopEvent writes the saved values back. SetParams links an
 * instance under a sequencer to that sequencer.
 */
using System;
using UnityEngine;



[USequencerFriendlyName("Move Grid Validator")]
[USequencerEvent("BattleEvent/Move Grid Validator)")]
class USMoveGridValidator : USEventBase
{
    public HeroEraProto.CampType Camp;
    public int FromGrid = 0;
    public int ToGrid = 0;


    /// <summary>
    /// This runtime-only state stays out of Unity serialization, and the defaults of true are what
    /// StopEvent restores if FireEvent found no camera.
    /// </summary>
    [NonSerialized]
    private USSequencer parent;
    [NonSerialized]
    private bool useTouch = true;
    [NonSerialized]
    private bool useMouse = true;

    public static void SetParams(USSequencer seq)
    {
        USMoveGridValidator instance = seq.GetComponentInChildren<USMoveGridValidator>();
        if (instance != null)
        {
            instance.parent = seq;
        }
    }

    void OnDisable()
    {
      
    }

    public override void FireEvent()
    {
        if (UICamera.current != null)
        {
            useTouch = UICamera.current.useTouch;
            useMouse = UICamera.current.useMouse;
         
            UICamera.current.useTouch = false;
            UICamera.current.useMouse = false;
        }
    }

    public override void ProcessEvent(float deltaTime)
    {
    }

    public override void StopEvent()
    {
        if (UICamera.current != null)
        {
            UICamera.current.useTouch = useTouch;
            UICamera.current.useMouse = useMouse;
         
        }
        base.StopEvent();
    }
}
