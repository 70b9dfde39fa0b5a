/*
 * Applies the skin number saved in PlayerPrefs "DomoSkin" to the character model. Start calls
 * ChangeSkin, which first returns every extra to a base state (accessory objects off, body
 * renderer on, Hat and Superhero renderers off). It then walks one if-else chain on the number,
 * setting a body texture and at most one extra. Values below 2 give NormalDomo, 2 to 20 and 27
 * only swap the texture, 21 to 26 add an extra, and any value above 27 sets nothing after the
 * reset.
 */
using System;
using UnityEngine;

[Serializable]
public class SkinChangeScript : MonoBehaviour
{
	/// <summary>
	/// Body textures that ChangeSkin assigns to MyRenderer according to the skin number.
	/// </summary>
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
	/// Extra renderers that ChangeSkin turns on only for skin 21 (Hat) and skin 22 (Superhero).
	/// </summary>
	public Renderer Hat;

	public Renderer Superhero;

	/// <summary>
	/// Extra objects that ChangeSkin activates only for skins 23 (Frankenstein), 24
	/// (MummyAccessories), 25 (VampireAccessories) and 26 (DevilAccessories).
	/// </summary>
	public GameObject Frankenstein;

	public GameObject MummyAccessories;

	public GameObject VampireAccessories;

	public GameObject DevilAccessories;

	/// <summary>
	/// Main body renderer; it is disabled only for skin 23, where the Frankenstein object is shown
	/// instead.
	/// </summary>
	public Renderer MyRenderer;

	public virtual void Start()
	{
		ChangeSkin();
	}

	/// <summary>
	/// This can be called again after the saved skin changes. The reset comes first because each
	/// branch below only turns things on, so without it the extras of a previously applied skin
	/// would stay visible.
	/// </summary>
	public virtual void ChangeSkin()
	{
		Frankenstein.SetActive(false);
		MummyAccessories.SetActive(false);
		VampireAccessories.SetActive(false);
		DevilAccessories.SetActive(false);
		MyRenderer.enabled = true;
		Hat.enabled = false;
		Superhero.enabled = false;
		// PlayerPrefs.GetInt returns 0 for a missing key, so an unset skin, 0, 1 and negative
		// values all get NormalDomo. Each branch reads the key again and gets the same value
		// throughout.
		if (PlayerPrefs.GetInt("DomoSkin") < 2)
		{
			// Assigning through material rather than sharedMaterial changes only this renderer's
			// own material instance.
			MyRenderer.material.mainTexture = NormalDomo;
		}
		else
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 2)
			{
				MyRenderer.material.mainTexture = SkeletonDomo;
			}
			else
			{
				if (PlayerPrefs.GetInt("DomoSkin") == 3)
				{
					MyRenderer.material.mainTexture = PinkDomo;
				}
				else
				{
					if (PlayerPrefs.GetInt("DomoSkin") == 4)
					{
						MyRenderer.material.mainTexture = GreenDomo;
					}
					else
					{
						if (PlayerPrefs.GetInt("DomoSkin") == 5)
						{
							MyRenderer.material.mainTexture = BlueDomo;
						}
						else
						{
							if (PlayerPrefs.GetInt("DomoSkin") == 6)
							{
								MyRenderer.material.mainTexture = LeopardDomo;
							}
							else
							{
								if (PlayerPrefs.GetInt("DomoSkin") == 7)
								{
									MyRenderer.material.mainTexture = ArgyleDomo;
								}
								else
								{
									if (PlayerPrefs.GetInt("DomoSkin") == 8)
									{
										MyRenderer.material.mainTexture = EggplantDomo;
									}
									else
									{
										if (PlayerPrefs.GetInt("DomoSkin") == 9)
										{
											MyRenderer.material.mainTexture = FlagDomo;
										}
										else
										{
											if (PlayerPrefs.GetInt("DomoSkin") == 10)
											{
												MyRenderer.material.mainTexture = HeadphonesDomo;
											}
											else
											{
												if (PlayerPrefs.GetInt("DomoSkin") == 11)
												{
													MyRenderer.material.mainTexture = LuchaDomo;
												}
												else
												{
													if (PlayerPrefs.GetInt("DomoSkin") == 12)
													{
														MyRenderer.material.mainTexture = NerdDomo;
													}
													else
													{
														if (PlayerPrefs.GetInt("DomoSkin") == 13)
														{
															MyRenderer.material.mainTexture = PirateDomo;
														}
														else
														{
															if (PlayerPrefs.GetInt("DomoSkin") == 14)
															{
																MyRenderer.material.mainTexture = PromDomo;
															}
															else
															{
																if (PlayerPrefs.GetInt("DomoSkin") == 15)
																{
																	MyRenderer.material.mainTexture = RoboDomo;
																}
																else
																{
																	if (PlayerPrefs.GetInt("DomoSkin") == 16)
																	{
																		MyRenderer.material.mainTexture = StrawberryDomo;
																	}
																	else
																	{
																		if (PlayerPrefs.GetInt("DomoSkin") == 17)
																		{
																			MyRenderer.material.mainTexture = TuxDomo;
																		}
																		else
																		{
																			if (PlayerPrefs.GetInt("DomoSkin") == 18)
																			{
																				MyRenderer.material.mainTexture = UnionDomo;
																			}
																			else
																			{
																				if (PlayerPrefs.GetInt("DomoSkin") == 19)
																				{
																					MyRenderer.material.mainTexture = WatermelonDomo;
																				}
																				else
																				{
																					if (PlayerPrefs.GetInt("DomoSkin") == 20)
																					{
																						MyRenderer.material.mainTexture = WorkoutDomo;
																					}
																					else
																					{
																						if (PlayerPrefs.GetInt("DomoSkin") == 21)
																						{
																							// Skin 21 is the only texture skin that also shows
																							// the Hat renderer.
																							MyRenderer.material.mainTexture = UncleDomo;
																							Hat.enabled = true;
																						}
																						else
																						{
																							if (PlayerPrefs.GetInt("DomoSkin") == 22)
																							{
																								MyRenderer.material.mainTexture = NormalDomo;
																								// Superhero keeps the normal texture and adds the
																								// separate renderer.
																								Superhero.enabled = true;
																							}
																							else
																							{
																								if (PlayerPrefs.GetInt("DomoSkin") == 23)
																								{
																									// Skin 23 sets no texture: the body is hidden and
																									// the Frankenstein object is shown instead, so the
																									// material keeps whatever texture it had.
																									MyRenderer.enabled = false;
																									Frankenstein.SetActive(true);
																								}
																								else
																								{
																									if (PlayerPrefs.GetInt("DomoSkin") == 24)
																									{
																										// Skins 24 to 26 use the plain body texture plus one
																										// accessory object each.
																										MyRenderer.material.mainTexture = NormalDomo;
																										MummyAccessories.SetActive(true);
																									}
																									else
																									{
																										if (PlayerPrefs.GetInt("DomoSkin") == 25)
																										{
																											MyRenderer.material.mainTexture = NormalDomo;
																											VampireAccessories.SetActive(true);
																										}
																										else
																										{
																											if (PlayerPrefs.GetInt("DomoSkin") == 26)
																											{
																												MyRenderer.material.mainTexture = NormalDomo;
																												DevilAccessories.SetActive(true);
																											}
																											else
																											{
																												// This is the last case. A value above 27 matches
																												// nothing, so after the reset the body is visible
																												// with no extras and its texture is left as it was;
																												// for example, 30 shows whatever texture was applied
																												// last.
																												if (PlayerPrefs.GetInt("DomoSkin") == 27)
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

	public virtual void Main()
	{
	}
}
