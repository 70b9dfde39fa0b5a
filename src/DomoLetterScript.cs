/*
 * Fades four letter objects, D, O1, M and O2, according to Letter. At 0 all are hidden. At 1, 2
 * and 3, that many letters, in that order, are fully opaque and the rest sit at half alpha. At 4
 * all are opaque, the AudioSource plays once and Timer runs; past one second, Letter, Timer and
 * AudioPlayed reset. While Domo's GameOver flag is set, the letters are held fully transparent
 * instead.
 */
using System;
using UnityEngine;

[Serializable]
public class DomoLetterScript : MonoBehaviour
{
	public GameObject Domo;
	public DomoScript TheDomoScript;
	public GameObject D;
	public GameObject O1;
	public GameObject M;
	public GameObject O2;
	public AudioClip Voice_Domo;
	public float Timer;
	public int Letter;
	public float D_Alpha;
	public float O1_Alpha;
	public float M_Alpha;
	public float O2_Alpha;
	public bool AudioPlayed;
	public virtual void Start()
	{
		// SFXVolume is read as an int, so only whole numbers reach the volume.
		this.audio.volume = PlayerPrefs.GetInt("SFXVolume");
		Color D_Color = this.D.renderer.material.color;
		D_Color.a = 0;
		this.D.renderer.material.color = D_Color;
		Color O1_Color = this.O1.renderer.material.color;
		O1_Color.a = 0;
		this.O1.renderer.material.color = O1_Color;
		Color M_Color = this.M.renderer.material.color;
		M_Color.a = 0;
		this.M.renderer.material.color = M_Color;
		Color O2_Color = this.O2.renderer.material.color;
		O2_Color.a = 0;
		this.O2.renderer.material.color = O2_Color;
		this.TheDomoScript = (DomoScript)this.Domo.GetComponent(typeof(DomoScript));
	}

	public virtual void Update()
	{
		if (!this.TheDomoScript.GameOver)
		{
			// The alpha fields are applied before the Letter branch below recomputes them, so a
			// new Letter value appears one frame later.
			Color D_Color = this.D.renderer.material.color;
			D_Color.a = this.D_Alpha;
			this.D.renderer.material.color = D_Color;
			Color O1_Color = this.O1.renderer.material.color;
			O1_Color.a = this.O1_Alpha;
			this.O1.renderer.material.color = O1_Color;
			Color M_Color = this.M.renderer.material.color;
			M_Color.a = this.M_Alpha;
			this.M.renderer.material.color = M_Color;
			Color O2_Color = this.O2.renderer.material.color;
			O2_Color.a = this.O2_Alpha;
			this.O2.renderer.material.color = O2_Color;
			// A Letter outside 0 to 4 matches no branch, so the previous alphas stay and Timer
			// does not advance.
			if (this.Letter == 0)
			{
				this.D_Alpha = 0;
				this.O1_Alpha = 0;
				this.M_Alpha = 0;
				this.O2_Alpha = 0;
			}
			else
			{
				if (this.Letter == 1)
				{
					this.D_Alpha = 1;
					this.O1_Alpha = 0.5f;
					this.M_Alpha = 0.5f;
					this.O2_Alpha = 0.5f;
				}
				else
				{
					if (this.Letter == 2)
					{
						this.D_Alpha = 1;
						this.O1_Alpha = 1;
						this.M_Alpha = 0.5f;
						this.O2_Alpha = 0.5f;
					}
					else
					{
						if (this.Letter == 3)
						{
							this.D_Alpha = 1;
							this.O1_Alpha = 1;
							this.M_Alpha = 1;
							this.O2_Alpha = 0.5f;
						}
						else
						{
							if (this.Letter == 4)
							{
								this.D_Alpha = 1;
								this.O1_Alpha = 1;
								this.M_Alpha = 1;
								this.O2_Alpha = 1;
								this.Timer += Time.deltaTime;
								// If Letter leaves 4 before Timer passes 1, Timer keeps its
								// partial count and AudioPlayed stays true. The next completion
								// then resets sooner and does not replay the voice.
								if (!this.AudioPlayed)
								{
									this.audio.Play();
									this.AudioPlayed = true;
								}
							}
						}
					}
				}
			}
			// About one second after completion the letters reset and the voice can play again.
			// Timer starts again from 0, so every completion stays lit for that second.
			if (this.Timer > 1)
			{
				this.AudioPlayed = false;
				this.Letter = 0;
				this.Timer = 0;
			}
		}
		else
		{
			// Only the displayed colours are zeroed here. Letter, Timer and the alpha fields keep
			// their values, so the earlier state returns when GameOver clears.
			Color D_Color = this.D.renderer.material.color;
			D_Color.a = 0;
			this.D.renderer.material.color = D_Color;
			Color O1_Color = this.O1.renderer.material.color;
			O1_Color.a = 0;
			this.O1.renderer.material.color = O1_Color;
			Color M_Color = this.M.renderer.material.color;
			M_Color.a = 0;
			this.M.renderer.material.color = M_Color;
			Color O2_Color = this.O2.renderer.material.color;
			O2_Color.a = 0;
			this.O2.renderer.material.color = O2_Color;
		}
	}

	public virtual void Main()
	{
		this.Domo = GameObjectCache.Get("Domo");
	}
}
