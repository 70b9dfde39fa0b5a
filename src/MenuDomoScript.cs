/*
 * Drives the main-menu character. It plays jump or fall animations based on its vertical speed,
 * bounces off triggers, and cycles through unlocked skins when clicked. Start builds a list of
 * unlocked skin numbers from PlayerPrefs, then applies the saved skin. GenerateSkinList must run
 * before OnClick, because OnClick indexes the list it fills. ChangeSkin reads the saved skin
 * number each time it runs, so OnClick writes the new number to PlayerPrefs before calling it. The
 * object needs a Rigidbody, and Model needs an Animation with domo_jump and domo_fall clips.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuDomoScript : MonoBehaviour
{
	/// <summary>
	/// Assigned only in Start, and only when an object named TextData exists; otherwise it stays
	/// null.
	/// </summary>
	TextDataScript TextData;
	public GameObject Model;
	public GameObject PlayButton;
	public GameObject CameraTarget;
	/// <summary>
	/// Set true to request a full jump. Update consumes and clears it on the next frame. While it
	/// is set, the trigger bounce in OnTriggerEnter is skipped.
	/// </summary>
	public bool JumpUp;
	/// <summary>
	/// Holds unlocked skin numbers from index 1 upward; GenerateSkinList never writes index 0. The
	/// array needs at least one more slot than the number of unlocked skins, so 28 when all 27 are
	/// unlocked.
	/// </summary>
	public int[] SkinList;
	/// <summary>
	/// One past the last filled SkinList slot, so a value of 1 means no skin is unlocked.
	/// </summary>
	public int SkinListLength;
	/// <summary>
	/// Index into SkinList for the skin in use, not the skin number itself.
	/// </summary>
	public int CurrentSkin;
	public Texture NormalDomo;
	public Texture SkeletonDomo;
	public Texture PinkDomo;
	public Texture GreenDomo;
	public Texture BlueDomo;
	public Texture LeopardDomo;
	public Texture ArgyleDomo;
	public Texture EggplantDomo;
	public Texture FlagDomo;
	public Texture HeadphonesDomo;
	public Texture LuchaDomo;
	public Texture NerdDomo;
	public Texture PirateDomo;
	public Texture PromDomo;
	public Texture RoboDomo;
	public Texture StrawberryDomo;
	public Texture TuxDomo;
	public Texture UnionDomo;
	public Texture WatermelonDomo;
	public Texture WorkoutDomo;
	public Texture UncleDomo;
	public Texture FrankensteinDomo;
	public Texture MummyDomo;
	public Texture VampireDomo;
	public Texture DevilDomo;
	public Texture GhostDomo;
	/// <summary>
	/// Extra renderers switched on only by skins 22 and 21 in ChangeSkin.
	/// </summary>
	public Renderer Superhero;
	public Renderer Hat;
	/// <summary>
	/// Accessory objects that skins 23 to 26 switch on in ChangeSkin.
	/// </summary>
	public GameObject Frankenstein;
	public GameObject MummyAccessories;
	public GameObject VampireAccessories;
	public GameObject DevilAccessories;
	public Renderer MyRenderer;

	public virtual void Start()
	{
		GameObject textDataObject = GameObject.Find("TextData");
		if (textDataObject != null)
		{
			this.TextData = (TextDataScript) GameObject.Find("TextData").GetComponent(typeof(TextDataScript));
		}
		// Doubles the global time scale. This speeds up physics, animation and all
		// Time.deltaTime-based motion, and it stays doubled after this object is gone until
		// something else sets it.
		Time.timeScale = 2;
		// The list is built before the skin is applied, so CurrentSkin already points at the saved
		// skin's slot when the first click arrives.
		GenerateSkinList();
		ChangeSkin();
	}

	public virtual void Update()
	{
		// Positive vertical speed plays the jump clip, while zero or downward speed plays the fall
		// clip. OnTriggerEnter then uses the fall clip as its test for falling.
		if (!(rigidbody.velocity.y <= 0))
		{
			this.Model.animation.CrossFade("domo_jump");
		}
		else
		{
			this.Model.animation.CrossFade("domo_fall");
		}
		if (JumpUp == true)
		{
			// Vertical speed is zeroed before the impulse so each jump starts from the same state.
			// Otherwise a fall speed of, say, -8 would cancel part of the 22-unit impulse and give
			// a lower jump.
			Vector3 velocity = rigidbody.velocity;
			velocity.y = 0;
			rigidbody.velocity = velocity;
			rigidbody.AddForce(transform.up * 22, ForceMode.Impulse);
			JumpUp = false;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Bounces with the smaller impulse of 10, but only while the fall clip plays and no full
		// jump is pending. A trigger touched on the way up does nothing.
		if (this.Model.animation.IsPlaying("domo_fall") && !JumpUp)
		{
			Vector3 velocity = rigidbody.velocity;
			velocity.y = 0;
			rigidbody.velocity = velocity;
			rigidbody.AddForce(transform.up * 10, ForceMode.Impulse);
		}
	}

	public virtual void ChangeSkin()
	{
		// All costume extras are turned off and the main renderer is restored first. This way,
		// switching from skin 23 to skin 5, for example, leaves no Frankenstein object visible.
		Frankenstein.SetActive(false);
		MummyAccessories.SetActive(false);
		VampireAccessories.SetActive(false);
		DevilAccessories.SetActive(false);
		MyRenderer.enabled = true;
		Hat.enabled = false;
		Superhero.enabled = false;
		// Any saved number below 2 picks the normal texture. That covers skin 1 and the 0 that
		// GetInt returns for a key never saved. A number above 27 matches no branch, so it keeps
		// the previous texture with the extras already cleared.
		if ((bool) (PlayerPrefs.GetInt("DomoSkin") < 2))
		{
			MyRenderer.material.mainTexture = NormalDomo;
		}
		else
		{
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 2))
			{
				MyRenderer.material.mainTexture = SkeletonDomo;
			}
			else
			{
				if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 3))
				{
					MyRenderer.material.mainTexture = PinkDomo;
				}
				else
				{
					if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 4))
					{
						MyRenderer.material.mainTexture = GreenDomo;
					}
					else
					{
						if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 5))
						{
							MyRenderer.material.mainTexture = BlueDomo;
						}
						else
						{
							if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 6))
							{
								MyRenderer.material.mainTexture = LeopardDomo;
							}
							else
							{
								if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 7))
								{
									MyRenderer.material.mainTexture = ArgyleDomo;
								}
								else
								{
									if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 8))
									{
										MyRenderer.material.mainTexture = EggplantDomo;
									}
									else
									{
										if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 9))
										{
											MyRenderer.material.mainTexture = FlagDomo;
										}
										else
										{
											if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 10))
											{
												MyRenderer.material.mainTexture = HeadphonesDomo;
											}
											else
											{
												if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 11))
												{
													MyRenderer.material.mainTexture = LuchaDomo;
												}
												else
												{
													if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 12))
													{
														MyRenderer.material.mainTexture = NerdDomo;
													}
													else
													{
														if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 13))
														{
															MyRenderer.material.mainTexture = PirateDomo;
														}
														else
														{
															if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 14))
															{
																MyRenderer.material.mainTexture = PromDomo;
															}
															else
															{
																if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 15))
																{
																	MyRenderer.material.mainTexture = RoboDomo;
																}
																else
																{
																	if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 16))
																	{
																		MyRenderer.material.mainTexture = StrawberryDomo;
																	}
																	else
																	{
																		if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 17))
																		{
																			MyRenderer.material.mainTexture = TuxDomo;
																		}
																		else
																		{
																			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 18))
																			{
																				MyRenderer.material.mainTexture = UnionDomo;
																			}
																			else
																			{
																				if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 19))
																				{
																					MyRenderer.material.mainTexture = WatermelonDomo;
																				}
																				else
																				{
																					if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 20))
																					{
																						MyRenderer.material.mainTexture = WorkoutDomo;
																					}
																					else
																					{
																						if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 21))
																						{
																							MyRenderer.material.mainTexture = UncleDomo;
																							// Skin 21 is the only skin that shows the hat.
																							Hat.enabled = true;
																						}
																						else
																						{
																							if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 22))
																							{
																								// Skin 22 keeps the normal texture and shows the
																								// superhero renderer instead. The hat line repeats
																								// the reset done above.
																								MyRenderer.material.mainTexture = NormalDomo;
																								Superhero.enabled = true;
																								Hat.enabled = false;
																							}
																							else
																							{
																								if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 23))
																								{
																									// Skin 23 hides the main renderer entirely and shows
																									// the separate Frankenstein object in its place.
																									MyRenderer.enabled = false;
																									Frankenstein.SetActive(true);
																								}
																								else
																								{
																									if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 24))
																									{
																										// Skins 24 to 26 keep the normal texture and each
																										// adds one accessory object.
																										MyRenderer.material.mainTexture = NormalDomo;
																										MummyAccessories.SetActive(true);
																									}
																									else
																									{
																										if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 25))
																										{
																											MyRenderer.material.mainTexture = NormalDomo;
																											VampireAccessories.SetActive(true);
																										}
																										else
																										{
																											if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 26))
																											{
																												MyRenderer.material.mainTexture = NormalDomo;
																												DevilAccessories.SetActive(true);
																											}
																											else
																											{
																												// Skin 27 is the highest number handled, and it
																												// swaps only the texture.
																												if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 27))
																												{
																													MyRenderer.material.mainTexture = GhostDomo;
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Checks skins 1 to 27 in ascending order and appends each one whose unlock value is above 0,
	/// starting at SkinList index 1, so the list stays sorted by skin number. Example: with skins
	/// 1, 4 and 9 unlocked and saved skin 4, the result is SkinList[1..3] = 1, 4, 9, CurrentSkin 2
	/// and SkinListLength 4.
	/// </summary>
	public virtual void GenerateSkinList()
	{
		int nextListSpot;
		nextListSpot = 1;
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_1_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 1;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 1))
			{
				// nextListSpot has already advanced, so the slot just filled is nextListSpot - 1.
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_2_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 2;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 2))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_3_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 3;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 3))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_4_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 4;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 4))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_5_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 5;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 5))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_6_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 6;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 6))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_7_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 7;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 7))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_8_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 8;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 8))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_9_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 9;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 9))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_10_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 10;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 10))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_11_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 11;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 11))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_12_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 12;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 12))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_13_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 13;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 13))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_14_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 14;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 14))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_15_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 15;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 15))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_16_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 16;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 16))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_17_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 17;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 17))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_18_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 18;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 18))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_19_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 19;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 19))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_20_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 20;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 20))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_21_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 21;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 21))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_22_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 22;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 22))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_23_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 23;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 23))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_24_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 24;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 24))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_25_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 25;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 25))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_26_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 26;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 26))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		if ((bool) (PlayerPrefs.GetInt("DomoSkin_27_Unlocked") > 0))
		{
			SkinList[nextListSpot] = 27;
			nextListSpot += 1;
			if ((bool) (PlayerPrefs.GetInt("DomoSkin") == 27))
			{
				CurrentSkin = nextListSpot - 1;
			}
		}
		// Ends one past the last filled slot and stays 1 if nothing is unlocked. If the saved skin
		// is not among the unlocked ones, no block above sets CurrentSkin, so it keeps its
		// previous value.
		SkinListLength = nextListSpot;
	}

	public virtual void OnClick()
	{
		// Steps to the next unlocked skin. With SkinListLength 4, CurrentSkin goes from 2 to 3,
		// and from 3 it wraps to 1.
		if ((bool) (CurrentSkin < SkinListLength - 1))
		{
			CurrentSkin += 1;
		}
		else
		{
			// Wrapping to 1 rather than 0 skips slot 0, which is never filled. With nothing
			// unlocked, SkinListLength is 1 and every click lands here.
			CurrentSkin = 1;
		}
		// The skin number is saved, not the list index, because ChangeSkin and GenerateSkinList
		// both read DomoSkin as a skin number.
		PlayerPrefs.SetInt("DomoSkin", SkinList[CurrentSkin]);
		ChangeSkin();
	}
}
