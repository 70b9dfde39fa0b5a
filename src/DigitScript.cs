/*
 * Shows one decimal digit by setting this object's renderer texture to one of ten assigned
 * textures. The GameObject's name picks which field of the ValueScript on Value is read:
 * FirstDigit, SecondDigit, ThirdDigit or FourthDigit. Start fetches that ValueScript, and Update
 * applies the texture only while Wait equals 1. Wait counts up to 2 and stops, so a digit starting
 * at Wait 0 is set once, on its second Update. Later changes to the ValueScript do not show unless
 * Wait is put back to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class DigitScript : MonoBehaviour
{
	public GameObject Value;
	public ValueScript TheValueScript;
	public Texture Zero;
	public Texture One;
	public Texture Two;
	public Texture Three;
	public Texture Four;
	public Texture Five;
	public Texture Six;
	public Texture Seven;
	public Texture Eight;
	public Texture Nine;
	/// <summary>
	/// Frame gate for Update: 0 before the first frame, 1 on the frame the texture is applied, then
	/// 2, where it stays.
	/// </summary>
	public int Wait;
	public virtual void Start()
	{
		// Start runs before the first Update, so TheValueScript is ready when Wait reaches 1. If
		// Value carries no ValueScript, the cast yields null and a matching name's digit lookup
		// throws on that frame.
		this.TheValueScript = (ValueScript)this.Value.GetComponent(typeof(ValueScript));
	}

	public virtual void Update()
	{
		// Reached on the second Update only, because the first one raised Wait from 0 to 1.
		if (this.Wait == 1)
		{
			// The object's name selects which ValueScript field is read; any name other than the
			// four tested leaves the texture as it was.
			if (this.gameObject.name == "FirstDigit")
			{
				// Digits are tested 1 through 9 and then 0. A value outside 0 to 9, such as 10 or
				// -1, matches no branch, and the texture is left unchanged.
				if (this.TheValueScript.FirstDigit == 1)
				{
					// Reading renderer.material gives this renderer its own material instance, so
					// the texture change does not reach other objects sharing the material asset.
					this.renderer.material.mainTexture = this.One;
				}
				else
				{
					if (this.TheValueScript.FirstDigit == 2)
					{
						this.renderer.material.mainTexture = this.Two;
					}
					else
					{
						if (this.TheValueScript.FirstDigit == 3)
						{
							this.renderer.material.mainTexture = this.Three;
						}
						else
						{
							if (this.TheValueScript.FirstDigit == 4)
							{
								this.renderer.material.mainTexture = this.Four;
							}
							else
							{
								if (this.TheValueScript.FirstDigit == 5)
								{
									this.renderer.material.mainTexture = this.Five;
								}
								else
								{
									if (this.TheValueScript.FirstDigit == 6)
									{
										this.renderer.material.mainTexture = this.Six;
									}
									else
									{
										if (this.TheValueScript.FirstDigit == 7)
										{
											this.renderer.material.mainTexture = this.Seven;
										}
										else
										{
											if (this.TheValueScript.FirstDigit == 8)
											{
												this.renderer.material.mainTexture = this.Eight;
											}
											else
											{
												if (this.TheValueScript.FirstDigit == 9)
												{
													this.renderer.material.mainTexture = this.Nine;
												}
												else
												{
													// Zero is tested last, only after 1 to 9 have been
													// ruled out, so a field left at its default of 0
													// ends up here.
													if (this.TheValueScript.FirstDigit == 0)
													{
														this.renderer.material.mainTexture = this.Zero;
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
			else
			{
				// Same mapping as the FirstDigit chain, reading SecondDigit for the object named
				// SecondDigit.
				if (this.gameObject.name == "SecondDigit")
				{
					if (this.TheValueScript.SecondDigit == 1)
					{
						this.renderer.material.mainTexture = this.One;
					}
					else
					{
						if (this.TheValueScript.SecondDigit == 2)
						{
							this.renderer.material.mainTexture = this.Two;
						}
						else
						{
							if (this.TheValueScript.SecondDigit == 3)
							{
								this.renderer.material.mainTexture = this.Three;
							}
							else
							{
								if (this.TheValueScript.SecondDigit == 4)
								{
									this.renderer.material.mainTexture = this.Four;
								}
								else
								{
									if (this.TheValueScript.SecondDigit == 5)
									{
										this.renderer.material.mainTexture = this.Five;
									}
									else
									{
										if (this.TheValueScript.SecondDigit == 6)
										{
											this.renderer.material.mainTexture = this.Six;
										}
										else
										{
											if (this.TheValueScript.SecondDigit == 7)
											{
												this.renderer.material.mainTexture = this.Seven;
											}
											else
											{
												if (this.TheValueScript.SecondDigit == 8)
												{
													this.renderer.material.mainTexture = this.Eight;
												}
												else
												{
													if (this.TheValueScript.SecondDigit == 9)
													{
														this.renderer.material.mainTexture = this.Nine;
													}
													else
													{
														if (this.TheValueScript.SecondDigit == 0)
														{
															this.renderer.material.mainTexture = this.Zero;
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
				else
				{
					// Same mapping again, reading ThirdDigit for the object named ThirdDigit.
					if (this.gameObject.name == "ThirdDigit")
					{
						if (this.TheValueScript.ThirdDigit == 1)
						{
							this.renderer.material.mainTexture = this.One;
						}
						else
						{
							if (this.TheValueScript.ThirdDigit == 2)
							{
								this.renderer.material.mainTexture = this.Two;
							}
							else
							{
								if (this.TheValueScript.ThirdDigit == 3)
								{
									this.renderer.material.mainTexture = this.Three;
								}
								else
								{
									if (this.TheValueScript.ThirdDigit == 4)
									{
										this.renderer.material.mainTexture = this.Four;
									}
									else
									{
										if (this.TheValueScript.ThirdDigit == 5)
										{
											this.renderer.material.mainTexture = this.Five;
										}
										else
										{
											if (this.TheValueScript.ThirdDigit == 6)
											{
												this.renderer.material.mainTexture = this.Six;
											}
											else
											{
												if (this.TheValueScript.ThirdDigit == 7)
												{
													this.renderer.material.mainTexture = this.Seven;
												}
												else
												{
													if (this.TheValueScript.ThirdDigit == 8)
													{
														this.renderer.material.mainTexture = this.Eight;
													}
													else
													{
														if (this.TheValueScript.ThirdDigit == 9)
														{
															this.renderer.material.mainTexture = this.Nine;
														}
														else
														{
															if (this.TheValueScript.ThirdDigit == 0)
															{
																this.renderer.material.mainTexture = this.Zero;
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
					else
					{
						// Same mapping again, reading FourthDigit for the object named
						// FourthDigit.
						if (this.gameObject.name == "FourthDigit")
						{
							if (this.TheValueScript.FourthDigit == 1)
							{
								this.renderer.material.mainTexture = this.One;
							}
							else
							{
								if (this.TheValueScript.FourthDigit == 2)
								{
									this.renderer.material.mainTexture = this.Two;
								}
								else
								{
									if (this.TheValueScript.FourthDigit == 3)
									{
										this.renderer.material.mainTexture = this.Three;
									}
									else
									{
										if (this.TheValueScript.FourthDigit == 4)
										{
											this.renderer.material.mainTexture = this.Four;
										}
										else
										{
											if (this.TheValueScript.FourthDigit == 5)
											{
												this.renderer.material.mainTexture = this.Five;
											}
											else
											{
												if (this.TheValueScript.FourthDigit == 6)
												{
													this.renderer.material.mainTexture = this.Six;
												}
												else
												{
													if (this.TheValueScript.FourthDigit == 7)
													{
														this.renderer.material.mainTexture = this.Seven;
													}
													else
													{
														if (this.TheValueScript.FourthDigit == 8)
														{
															this.renderer.material.mainTexture = this.Eight;
														}
														else
														{
															if (this.TheValueScript.FourthDigit == 9)
															{
																this.renderer.material.mainTexture = this.Nine;
															}
															else
															{
																if (this.TheValueScript.FourthDigit == 0)
																{
																	this.renderer.material.mainTexture = this.Zero;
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
		// Capping at 2 means Wait never equals 1 again by itself. After the second Update this
		// method only repeats the two comparisons.
		if (this.Wait < 2)
		{
			this.Wait++;
		}
	}

	public virtual void Main()
	{
		this.Value = GameObjectCache.Get("Value");
	}
}
