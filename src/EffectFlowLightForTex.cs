/*
 * Sweeps a flow-light highlight across a UITexture's material. Each LateUpdate advances a shader
 * offset until the offset reaches mUvXMax, then turns the effect off and schedules PlayOnceAgain
 * after mTimeInteval seconds to restart the sweep.
 */
using UnityEngine;

public class EffectFlowLightForTex : MonoBehaviour
{
    public float mUvSpeed = 0.02f;
    public float mUvXMax = 0.9f;
    public float mUvStart;
    public float mTimeInteval = 3f;
    public Material mCurMaterial;
    private float mUvAdd;
    private bool mIsPlaying;

    public EffectFlowLightForTex()
    {
    }

    private void Awake()
    {
        UITexture renderer = base.gameObject.GetComponent<UITexture>();
        this.mUvAdd = 0f;
        this.mIsPlaying = true;
        renderer.material = this.mCurMaterial;
    }

    public void LateUpdate()
    {
        this.UpdateMaterial(this.mCurMaterial);
    }

    private void PlayOnceAgain()
    {
        this.mUvAdd = 0f;
        this.mIsPlaying = true;
    }

    private void UpdateMaterial(Material mat)
    {
        if (this.mIsPlaying)
        {
            // The speed is applied per frame, not per second: with 0.02 and a maximum of 0.9, one
            // sweep takes about 45 frames.
            this.mUvAdd = this.mUvAdd + this.mUvSpeed;
            mat.SetFloat("_FlowLightOffset", this.mUvStart + this.mUvAdd);
            mat.SetFloat("_IsOpenFlowLight", 1f);
            if (this.mUvAdd >= this.mUvXMax)
            {
                this.mIsPlaying = false;
                mat.SetFloat("_IsOpenFlowLight", 0f);
                base.Invoke("PlayOnceAgain", this.mTimeInteval);
            }
        }
        else
        {
            // Keeps the effect switched off during the wait between sweeps.
            mat.SetFloat("_IsOpenFlowLight", 0f);
        }
    }
}
