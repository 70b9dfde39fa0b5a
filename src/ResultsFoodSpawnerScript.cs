/*
 * Spits the items eaten during a run back out one at a time and counts their value toward a goal
 * kept in PlayerPrefs. Start reads the goal and the total saved by earlier runs, and gets the
 * number of eaten items from the FoodManager object. That number seeds both FoodEaten and
 * FoodRemaining. Update then spends FoodEaten, spawning one prefab per cycle in a fixed type order
 * and linking each new item back to this spawner. IncrementFoodSpat adds an item's value,
 * refreshes Percent and the counter label, and tallies the item. When the last item is tallied,
 * TallyItem adds this run's FoodSpat to the saved total, and Percent reaching 1 stops further
 * spitting.
 */
using UnityEngine;

[System.Serializable]
public class ResultsFoodSpawnerScript : MonoBehaviour
{
	/// <summary>
	/// Whatever is assigned here is replaced in Start by a scene search for an object named
	/// ScaleDomo, whose spit animation Update plays.
	/// </summary>
	public GameObject ScaleDomo ;
	/// <summary>
	/// Its animation is stopped and replayed from the start each time an item's value is added in
	/// IncrementFoodSpat.
	/// </summary>
	public GameObject Funnel ;
	/// <summary>
	/// Found by name in Start; when no object named FoodManager exists, FoodManagerScript keeps
	/// whatever value it already had.
	/// </summary>
	public GameObject FoodGO ;
	/// <summary>
	/// Supplies the eaten total once in Start and the per-type counts that Update reads and
	/// decrements on each spawn cycle.
	/// </summary>
	public FoodManager FoodManagerScript ;
	public GameObject Darkness ;
	/// <summary>
	/// Taken from Darkness in Start; while its Activate flag is true, Update spits nothing.
	/// </summary>
	public DarknessScript TheDarknessScript ;
	public GameObject Domo ;
	/// <summary>
	/// Taken from Domo in Start; together with FoodEaten, its EXP decides whether Start shows the
	/// buttons at once, and its FoodValue table gives each item's worth.
	/// </summary>
	public DomoScript TheDomoScript ;
	public GameObject ResultsButtonGroup ;
	/// <summary>
	/// Shows the saved total plus this run's FoodSpat over the goal, for example 950/1000, and
	/// reads goal over goal once Percent reaches 1.
	/// </summary>
	public UILabel CounterLabel ;
	/// <summary>
	/// One prefab per food type, spawned by the matching branch in Update; each needs a
	/// ResultsFoodScript component, since Update sets a field on that component straight after
	/// spawning.
	/// </summary>
	public GameObject Boba ;
	public GameObject Burger ;
	public GameObject Cappacino ;
	public GameObject ChickenLeg ;
	public GameObject Chips ;
	public GameObject Cookie ;
	public GameObject CottonCandy ;
	public GameObject Creampuff ;
	public GameObject Cupcake ;
	public GameObject Pretzel ;
	public GameObject FriedTofu ;
	public GameObject Fries ;
	public GameObject GingerBreadMan ;
	public GameObject HotDog ;
	public GameObject Popsicle ;
	public GameObject IceCream ;
	public GameObject IceCreamSandwich ;
	public GameObject Donut ;
	public GameObject Pie ;
	public GameObject Omelette ;
	public GameObject OnionRings ;
	public GameObject Pizza ;
	public GameObject Popcorn ;
	public GameObject PotatoMeatStew ;
	public GameObject Ramen ;
	public GameObject ShavedIce ;
	public GameObject Sushi ;
	public GameObject Taco ;
	public GameObject Takoyaki ;
	public GameObject BananaSplit ;
	public GameObject CupcakeDozen ;
	public GameObject DonutDozen ;
	public GameObject CakeSlice ;
	public GameObject BirthdayCake ;
	public bool PlayerPrefsUpdated ;
	/// <summary>
	/// Update does nothing until this is true.
	/// </summary>
	public bool Proceed ;
	/// <summary>
	/// Time the spit animation has been playing; spitting starts once it passes 0.25 seconds, and
	/// nothing in this class resets it.
	/// </summary>
	public float AnimTimer ;
	/// <summary>
	/// Rises at ten times real time and is reset to 0 after each spawn cycle, so a cycle comes
	/// about every tenth of a second.
	/// </summary>
	public float FoodTimer ;
	public float FoodGoal  = 5.0f ;
	/// <summary>
	/// Sum of FoodValue entries for the items counted in IncrementFoodSpat this run; it is added to
	/// the saved PreviousFoodSpat wherever the total is shown or saved.
	/// </summary>
	public float FoodSpat ;
	/// <summary>
	/// Fraction of the goal reached, held at 1 at most; Update spits only while it is below 1.
	/// </summary>
	public float Percent ;
	/// <summary>
	/// Items not yet tallied; it starts equal to FoodEaten, and reaching 0 triggers the save in
	/// TallyItem.
	/// </summary>
	public int FoodRemaining ;
	public int FoodNumber ;
	/// <summary>
	/// Items still to be spat; Update takes one off per spawn cycle.
	/// </summary>
	public int FoodEaten ;
	/// <summary>
	/// Holds only the most recently spawned item and its script; each spawn cycle overwrites them.
	/// </summary>
	private GameObject NewFood ;
	private ResultsFoodScript NewFoodScript ;

	/// <summary>
	/// Fills the counter at once: setting Percent to 1 stops Update from spitting, the saved
	/// PreviousFoodSpat is reset to 0, and the label shows goal over goal, for example 1000/1000.
	/// </summary>
	public virtual void OnClick (  )
	{
		Percent = 1 ;
		// With the saved total now 0, a later save in TallyItem writes only this run's FoodSpat.
		PlayerPrefs.SetInt ( "PreviousFoodSpat" , 0 ) ;
		CounterLabel.text = PlayerPrefs.GetInt ( "FoodGoal" ) + "/" + PlayerPrefs.GetInt ( "FoodGoal" ) ;
		print ( "DEBUG: The user clicked Domo to fill up the scale." ) ;
	}

	/// <summary>
	/// Sets up counts and references; Darkness, Domo and CounterLabel must be assigned and the main
	/// camera must carry a DeathScript, since each is used directly here.
	/// </summary>
	public virtual void Start (  )
	{
		// A stored goal of 0 is replaced by 1000. GetInt also returns 0 when the key is absent, so
		// the divisions below never use a zero goal.
		if ( PlayerPrefs.GetInt ( "FoodGoal" ) == 0 )
		{
			PlayerPrefs.SetInt ( "FoodGoal" , 1000 ) ;
		}
		// FoodSpat is 0 here unless set in the Inspector, so this usually shows the saved total
		// alone, such as 300/1000.
		CounterLabel.text = ( PlayerPrefs.GetInt ( "PreviousFoodSpat" ) + FoodSpat ) + "/" + PlayerPrefs.GetInt ( "FoodGoal" ) ;
		TheDarknessScript = ( DarknessScript ) Darkness.GetComponent ( typeof ( DarknessScript ) ) ;
		TheDomoScript = ( DomoScript ) Domo.GetComponent ( typeof ( DomoScript ) ) ;
		FoodGO = GameObject.Find ( "FoodManager" ) ;
		if ( FoodGO )
		{
			FoodManagerScript = ( FoodManager ) FoodGO.GetComponent ( typeof ( FoodManager ) ) ;
		}
		// When no FoodManager component is available, FoodEaten keeps its current value, 0 unless
		// set in the Inspector.
		if ( FoodManagerScript == ( null ) )
		{
			print ( " WArning: foodManager Null" ) ;
		}
		else
		{
			FoodEaten = FoodManagerScript.GetFoodEaten (  ) ;
		}
		// Both start equal; FoodEaten counts down as items are spat and FoodRemaining as they are
		// tallied, so FoodRemaining is the larger while items are in flight.
		FoodRemaining = FoodEaten ;
		// Replaces any Inspector value; if no object has that name, ScaleDomo becomes null.
		ScaleDomo = GameObject.Find ( "ScaleDomo" ) ;
		// Camera.main is the first enabled camera tagged MainCamera; its DeathScript holds the
		// results button group.
		DeathScript TheResultsScript = ( DeathScript ) Camera.main.GetComponent ( typeof ( DeathScript ) ) ;
		// With nothing eaten and no EXP, there is nothing to spit or tally, so the buttons are
		// shown straight away; otherwise this method leaves them as they are.
		if ( FoodEaten == 0 && TheDomoScript.EXP == 0 )
		{
			TheResultsScript.TheResultsButtonsGroup.SetActive ( true ) ;
		}
		// Both values are ints, so the quotient is whole before it becomes a float: 500 over 1000
		// gives 0 and 1000 over 1000 gives 1. Update is therefore skipped only when the saved
		// total already meets or passes the goal.
		Percent = PlayerPrefs.GetInt ( "PreviousFoodSpat" ) / PlayerPrefs.GetInt ( "FoodGoal" ) ;
	}
	
	/// <summary>
	/// Spits at most one item per frame, each time FoodTimer passes 1, while the guard below holds.
	/// </summary>
	public virtual void Update (  )
	{
		// Spitting pauses while Darkness is active and stops once Percent reaches 1, whether
		// through IncrementFoodSpat or OnClick.
		if ( Proceed && TheDarknessScript.Activate == false && (Percent < 1) )
		{
			if ( FoodEaten > 0 )
			{
				// Play is called on every frame while items are left, and only on those frames
				// does AnimTimer advance.
				ScaleDomo.animation.Play ( "domo_spit" ) ;
				AnimTimer += Time.deltaTime ;
			}
			// The first item waits until the animation has run for over a quarter second; after
			// that AnimTimer stays above 0.25 and FoodTimer keeps rising.
			if ( AnimTimer > 0.25 )
			{
				// At 30 frames per second each frame adds about 0.33, so FoodTimer passes 1 on the
				// fourth frame, giving about one item every 0.13 seconds.
				FoodTimer += (Time.deltaTime * 10);
			}
			// The goal test uses FoodSpat, which grows only when spat items are counted in
			// IncrementFoodSpat, so items still in flight are left out. With 900 saved, a goal of
			// 1000 and FoodSpat at 100, 1000 is not below 1000 and spitting stops.
			if ( FoodEaten > 0 && FoodTimer > 1 && (PlayerPrefs.GetInt ( "PreviousFoodSpat" ) + FoodSpat) < PlayerPrefs.GetInt ( "FoodGoal" ) )
			{
				// One item is spent per cycle, and resetting the timer to 0 drops any overshoot
				// above 1 instead of carrying it into the next cycle.
				FoodEaten-- ;
				FoodTimer = 0 ;
				// The chain below checks food types in a fixed order and spits one item of the
				// first type that has a count above zero. Every branch links the new item back to
				// this spawner so it can call IncrementFoodSpat, then decrements that type's
				// count. If no type has a count left, the cycle still uses up one FoodEaten
				// without spawning anything, and counts that item off FoodRemaining itself.
				if ( FoodManagerScript.GetFoodCount (FoodType.Boba) > 0 )
				{
					// The count drops at spawn, so every Boba goes out before any Burger, and each
					// later type in the chain waits until all earlier types reach zero.
					NewFood = ObjectRecycler.GOInstantiate ( Boba , transform.position , transform.rotation ) ;
					NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
					NewFoodScript.ResultsFoodSpawner = this ;
					FoodManagerScript.DecFood (FoodType.Boba) ;
				}
				else
				{
					if ( FoodManagerScript.GetFoodCount (FoodType.Burger) > 0 )
					{
						NewFood = ObjectRecycler.GOInstantiate ( Burger , transform.position , transform.rotation ) ;
						NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
						NewFoodScript.ResultsFoodSpawner = this ;
						FoodManagerScript.DecFood (FoodType.Burger) ;
					}
					else
					{
						if ( FoodManagerScript.GetFoodCount (FoodType.Cappacino) > 0 )
						{
							NewFood = ObjectRecycler.GOInstantiate ( Cappacino , transform.position , transform.rotation ) ;
							NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
							NewFoodScript.ResultsFoodSpawner = this ;
							FoodManagerScript.DecFood (FoodType.Cappacino) ;
						}
						else
						{
							if ( FoodManagerScript.GetFoodCount (FoodType.ChickenLeg) > 0 )
							{
								NewFood = ObjectRecycler.GOInstantiate ( ChickenLeg , transform.position , transform.rotation ) ;
								NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
								NewFoodScript.ResultsFoodSpawner = this ;
								FoodManagerScript.DecFood (FoodType.ChickenLeg) ;
							}
							else
							{
								if ( FoodManagerScript.GetFoodCount (FoodType.Chips) > 0 )
								{
									NewFood = ObjectRecycler.GOInstantiate ( Chips , transform.position , transform.rotation ) ;
									NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
									NewFoodScript.ResultsFoodSpawner = this ;
									FoodManagerScript.DecFood (FoodType.Chips) ;
								}
								else
								{
									if ( FoodManagerScript.GetFoodCount (FoodType.Cookie) > 0 )
									{
										NewFood = ObjectRecycler.GOInstantiate ( Cookie , transform.position , transform.rotation ) ;
										NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
										NewFoodScript.ResultsFoodSpawner = this ;
										FoodManagerScript.DecFood (FoodType.Cookie) ;
									}
									else
									{
										if ( FoodManagerScript.GetFoodCount (FoodType.CottonCandy) > 0 )
										{
											NewFood = ObjectRecycler.GOInstantiate ( CottonCandy , transform.position , transform.rotation ) ;
											NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
											NewFoodScript.ResultsFoodSpawner = this ;
											FoodManagerScript.DecFood (FoodType.CottonCandy) ;
										}
										else
										{
											if ( FoodManagerScript.GetFoodCount (FoodType.Creampuff) > 0 )
											{
												NewFood = ObjectRecycler.GOInstantiate ( Creampuff , transform.position , transform.rotation ) ;
												NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
												NewFoodScript.ResultsFoodSpawner = this ;
												FoodManagerScript.DecFood (FoodType.Creampuff) ;
											}
											else
											{
												if ( FoodManagerScript.GetFoodCount (FoodType.Cupcake) > 0 )
												{
													NewFood = ObjectRecycler.GOInstantiate ( Cupcake , transform.position , transform.rotation ) ;
													NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
													NewFoodScript.ResultsFoodSpawner = this ;
													FoodManagerScript.DecFood (FoodType.Cupcake) ;
												}
												else
												{
													if ( FoodManagerScript.GetFoodCount (FoodType.Pretzel) > 0 )
													{
														NewFood = ObjectRecycler.GOInstantiate ( Pretzel , transform.position , transform.rotation ) ;
														NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
														NewFoodScript.ResultsFoodSpawner = this ;
														FoodManagerScript.DecFood (FoodType.Pretzel) ;
													}
													else
													{
														if ( FoodManagerScript.GetFoodCount (FoodType.FriedTofu) > 0 )
														{
															NewFood = ObjectRecycler.GOInstantiate ( FriedTofu , transform.position , transform.rotation ) ;
															NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
															NewFoodScript.ResultsFoodSpawner = this ;
															FoodManagerScript.DecFood (FoodType.FriedTofu) ;
														}
														else
														{
															if ( FoodManagerScript.GetFoodCount (FoodType.Fries) > 0 )
															{
																NewFood = ObjectRecycler.GOInstantiate ( Fries , transform.position , transform.rotation ) ;
																NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																NewFoodScript.ResultsFoodSpawner = this ;
																FoodManagerScript.DecFood (FoodType.Fries) ;
															}
															else
															{
																if ( FoodManagerScript.GetFoodCount (FoodType.GingerBreadMan) > 0 )
																{
																	NewFood = ObjectRecycler.GOInstantiate ( GingerBreadMan , transform.position , transform.rotation ) ;
																	NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																	NewFoodScript.ResultsFoodSpawner = this ;
																	FoodManagerScript.DecFood (FoodType.GingerBreadMan) ;
																}
																else
																{
																	if ( FoodManagerScript.GetFoodCount (FoodType.HotDog) > 0 )
																	{
																		NewFood = ObjectRecycler.GOInstantiate ( HotDog , transform.position , transform.rotation ) ;
																		NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																		NewFoodScript.ResultsFoodSpawner = this ;
																		FoodManagerScript.DecFood (FoodType.HotDog) ;
																	}
																	else
																	{
																		if ( FoodManagerScript.GetFoodCount (FoodType.Popsicle) > 0 )
																		{
																			NewFood = ObjectRecycler.GOInstantiate ( Popsicle , transform.position , transform.rotation ) ;
																			NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																			NewFoodScript.ResultsFoodSpawner = this ;
																			FoodManagerScript.DecFood (FoodType.Popsicle) ;
																		}
																		else
																		{
																			if ( FoodManagerScript.GetFoodCount (FoodType.IceCream) > 0 )
																			{
																				NewFood = ObjectRecycler.GOInstantiate ( IceCream , transform.position , transform.rotation ) ;
																				NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																				NewFoodScript.ResultsFoodSpawner = this ;
																				FoodManagerScript.DecFood (FoodType.IceCream) ;
																			}
																			else
																			{
																				if ( FoodManagerScript.GetFoodCount (FoodType.IceCreamSandwich) > 0 )
																				{
																					NewFood = ObjectRecycler.GOInstantiate ( IceCreamSandwich , transform.position , transform.rotation ) ;
																					NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																					NewFoodScript.ResultsFoodSpawner = this ;
																					FoodManagerScript.DecFood (FoodType.IceCreamSandwich) ;
																				}
																				else
																				{
																					if ( FoodManagerScript.GetFoodCount (FoodType.Donut) > 0 )
																					{
																						NewFood = ObjectRecycler.GOInstantiate ( Donut , transform.position , transform.rotation ) ;
																						NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																						NewFoodScript.ResultsFoodSpawner = this ;
																						FoodManagerScript.DecFood (FoodType.Donut) ;
																					}
																					else
																					{
																						if ( FoodManagerScript.GetFoodCount (FoodType.Pie) > 0 )
																						{
																							NewFood = ObjectRecycler.GOInstantiate ( Pie , transform.position , transform.rotation ) ;
																							NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																							NewFoodScript.ResultsFoodSpawner = this ;
																							FoodManagerScript.DecFood (FoodType.Pie) ;
																						}
																						else
																						{
																							if ( FoodManagerScript.GetFoodCount (FoodType.Omelette) > 0 )
																							{
																								NewFood = ObjectRecycler.GOInstantiate ( Omelette , transform.position , transform.rotation ) ;
																								NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																								NewFoodScript.ResultsFoodSpawner = this ;
																								FoodManagerScript.DecFood (FoodType.Omelette) ;
																							}
																							else
																							{
																								if ( FoodManagerScript.GetFoodCount (FoodType.OnionRings) > 0 )
																								{
																									NewFood = ObjectRecycler.GOInstantiate ( OnionRings , transform.position , transform.rotation ) ;
																									NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																									NewFoodScript.ResultsFoodSpawner = this ;
																									FoodManagerScript.DecFood (FoodType.OnionRings) ;
																								}
																								else
																								{
																									if ( FoodManagerScript.GetFoodCount (FoodType.Pizza) > 0 )
																									{
																										NewFood = ObjectRecycler.GOInstantiate ( Pizza , transform.position , transform.rotation ) ;
																										NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																										NewFoodScript.ResultsFoodSpawner = this ;
																										FoodManagerScript.DecFood (FoodType.Pizza) ;
																									}
																									else
																									{
																										if ( FoodManagerScript.GetFoodCount (FoodType.Popcorn) > 0 )
																										{
																											NewFood = ObjectRecycler.GOInstantiate ( Popcorn , transform.position , transform.rotation ) ;
																											NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																											NewFoodScript.ResultsFoodSpawner = this ;
																											FoodManagerScript.DecFood (FoodType.Popcorn) ;
																										}
																										else
																										{
																											if ( FoodManagerScript.GetFoodCount (FoodType.PotatoMeatStew) > 0 )
																											{
																												NewFood = ObjectRecycler.GOInstantiate ( PotatoMeatStew , transform.position , transform.rotation ) ;
																												NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																												NewFoodScript.ResultsFoodSpawner = this ;
																												FoodManagerScript.DecFood (FoodType.PotatoMeatStew) ;
																											}
																											else
																											{
																												if ( FoodManagerScript.GetFoodCount (FoodType.Ramen) > 0 )
																												{
																													NewFood = ObjectRecycler.GOInstantiate ( Ramen , transform.position , transform.rotation ) ;
																													NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																													NewFoodScript.ResultsFoodSpawner = this ;
																													FoodManagerScript.DecFood (FoodType.Ramen) ;
																												}
																												else
																												{
																													if ( FoodManagerScript.GetFoodCount (FoodType.ShavedIce) > 0 )
																													{
																														NewFood = ObjectRecycler.GOInstantiate ( ShavedIce , transform.position , transform.rotation ) ;
																														NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																														NewFoodScript.ResultsFoodSpawner = this ;
																														FoodManagerScript.DecFood (FoodType.ShavedIce) ;
																													}
																													else
																													{
																														if ( FoodManagerScript.GetFoodCount (FoodType.Sushi) > 0 )
																														{
																															NewFood = ObjectRecycler.GOInstantiate ( Sushi , transform.position , transform.rotation ) ;
																															NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																															NewFoodScript.ResultsFoodSpawner = this ;
																															FoodManagerScript.DecFood (FoodType.Sushi) ;
																														}
																														else
																														{
																															if ( FoodManagerScript.GetFoodCount (FoodType.Taco) > 0 )
																															{
																																NewFood = ObjectRecycler.GOInstantiate ( Taco , transform.position , transform.rotation ) ;
																																NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																																NewFoodScript.ResultsFoodSpawner = this ;
																																FoodManagerScript.DecFood (FoodType.Taco) ;
																															}
																															else
																															{
																																if ( FoodManagerScript.GetFoodCount (FoodType.Takoyaki) > 0 )
																																{
																																	NewFood = ObjectRecycler.GOInstantiate ( Takoyaki , transform.position , transform.rotation ) ;
																																	NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																																	NewFoodScript.ResultsFoodSpawner = this ;
																																	FoodManagerScript.DecFood (FoodType.Takoyaki) ;
																																}
																																else
																																{
																																	if ( FoodManagerScript.GetFoodCount (FoodType.BananaSplit) > 0 )
																																	{
																																		NewFood = ObjectRecycler.GOInstantiate ( BananaSplit , transform.position , transform.rotation ) ;
																																		NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																																		NewFoodScript.ResultsFoodSpawner = this ;
																																		FoodManagerScript.DecFood (FoodType.BananaSplit) ;
																																	}
																																	else
																																	{
																																		if ( FoodManagerScript.GetFoodCount (FoodType.CupcakeDozen) > 0 )
																																		{
																																			NewFood = ObjectRecycler.GOInstantiate ( CupcakeDozen , transform.position , transform.rotation ) ;
																																			NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																																			NewFoodScript.ResultsFoodSpawner = this ;
																																			FoodManagerScript.DecFood (FoodType.CupcakeDozen) ;
																																		}
																																		else
																																		{
																																			if ( FoodManagerScript.GetFoodCount (FoodType.DonutDozen) > 0 )
																																			{
																																				NewFood = ObjectRecycler.GOInstantiate ( DonutDozen , transform.position , transform.rotation ) ;
																																				NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																																				NewFoodScript.ResultsFoodSpawner = this ;
																																				FoodManagerScript.DecFood (FoodType.DonutDozen) ;
																																			}
																																			else
																																			{
																																				if ( FoodManagerScript.GetFoodCount (FoodType.CakeSlice) > 0 )
																																				{
																																					NewFood = ObjectRecycler.GOInstantiate ( CakeSlice , transform.position , transform.rotation ) ;
																																					NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																																					NewFoodScript.ResultsFoodSpawner = this ;
																																					FoodManagerScript.DecFood (FoodType.CakeSlice) ;
																																				}
																																				else
																																				{
																																					if ( FoodManagerScript.GetFoodCount (FoodType.BirthdayCake) > 0 )
																																					{
																																						NewFood = ObjectRecycler.GOInstantiate ( BirthdayCake , transform.position , transform.rotation ) ;
																																						NewFoodScript = (ResultsFoodScript) NewFood.GetComponent(typeof(ResultsFoodScript)) ;
																																						NewFoodScript.ResultsFoodSpawner = this ;
																																						FoodManagerScript.DecFood (FoodType.BirthdayCake) ;
																																					}
																																					else
																																					{
																																						// Nothing is spat for this item, so it is tallied here.
																																						TallyItem ( ) ;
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
									}
								}
							}
						}
					}
				}
				// While the saved LevelsLoaded is below 7, FoodSpat is held to 100 at most. The
				// check runs only on cycles that spend an item, so a value above 100 set by
				// IncrementFoodSpat in between shows on the label until the next cycle.
				if ( PlayerPrefs.GetInt ( "LevelsLoaded" ) < 7 && FoodSpat  > 100 )
				{
					FoodSpat = 100 ;
				}
			}
		}
	}
	
	/// <summary>
	/// Resets only the label, to 0 over the goal; FoodSpat, Percent and the saved total keep their
	/// values, so the next IncrementFoodSpat writes the real figures back.
	/// </summary>
	public virtual void UpdateNumbers (  )
	{
		CounterLabel.text = 0 + "/" + PlayerPrefs.GetInt ( "FoodGoal" ) ;
	}
	
	/// <summary>
	/// Shows the same button group that Start shows when there is nothing to spit, looking up
	/// DeathScript on the main camera on every call.
	/// </summary>
	public virtual void RaiseButtons (  )
	{
		DeathScript TheResultsScript = ( DeathScript ) Camera.main.GetComponent ( typeof ( DeathScript ) ) ;
		TheResultsScript.TheResultsButtonsGroup.SetActive ( true ) ;
	}
	
	/// <summary>
	/// Adds the value of one spat item, chosen by FoodID, which must be a valid index into
	/// TheDomoScript.FoodValue. It then refreshes Percent and the label, restarts the funnel
	/// animation and tallies the item.
	/// </summary>
	public virtual void IncrementFoodSpat ( int FoodID )
	{
		FoodSpat += TheDomoScript.FoodValue [ FoodID ] ;
		// The sum is a float, so this division keeps its fraction: 900 saved plus 50 spat over
		// 1000 gives 0.95, and the label reads 950/1000.
		Percent = (PlayerPrefs.GetInt ( "PreviousFoodSpat" ) + FoodSpat) / PlayerPrefs.GetInt ( "FoodGoal" ) ;
		CounterLabel.text = ( PlayerPrefs.GetInt ( "PreviousFoodSpat" ) + FoodSpat ) + "/" + PlayerPrefs.GetInt ( "FoodGoal" ) ;
		// An overshoot is hidden: 980 saved plus 40 over 1000 gives 1.02, which is clamped to 1
		// and shown as 1000/1000, while FoodSpat keeps the full 40 for the save.
		if ( Percent >= 1 )
		{
			Percent = 1 ;
			CounterLabel.text = PlayerPrefs.GetInt ( "FoodGoal" ) + "/" + PlayerPrefs.GetInt ( "FoodGoal" ) ;
		}
		// Stopping first makes Play start the clip again from the beginning, even while it is
		// still running.
		Funnel.animation.Stop ( ) ;
		Funnel.animation.Play ( ) ;
		// Because the tally comes last, the save in TallyItem includes the value just added.
		TallyItem ( ) ;
	}
	
	/// <summary>
	/// Counts one item off FoodRemaining, spat or not, and saves the run's total with the last.
	/// </summary>
	public virtual void TallyItem (  )
	{
		// If FoodRemaining started at 0, the first call takes it to -1 and the save below never
		// happens; after the save, further calls go negative and save nothing more.
		FoodRemaining-- ;
		if ( FoodRemaining == 0 )
		{
			// The total is saved only once the last item is tallied. Stopping early leaves this
			// run's amount unsaved, and the int cast drops any fraction.
			PlayerPrefs.SetInt ( "PreviousFoodSpat" , (int) (PlayerPrefs.GetInt ( "PreviousFoodSpat" ) + FoodSpat) ) ;
		}
	}
	
	/// <summary>
	/// Fills Darkness and Domo from GameObjectCache by name; Start takes components from both, so
	/// they must be set, here or in the Inspector, before Start runs.
	/// </summary>
	public virtual void Main (  )
	{
		Darkness = GameObjectCache.Get ( "Darkness" ) ;
		Domo = GameObjectCache.Get ( "Domo" ) ;
	}
}
