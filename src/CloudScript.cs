/*
 * Sets up each platform every time it is enabled. Awake keeps the prefab values, and OnEnable then
 * tints the platform by height on one level, picks a random yaw and width, gives it a drift speed
 * and direction from its height, and calls Spawn to place an item above it. Spawn rolls 1 to 100
 * to choose food, a power-up pickup or a letter. While the DomoScript chef timer is above 50, it
 * also drops extra food at a random x. Update slides moving platforms between x = -2.5 and 2.5 and
 * runs a short dip-and-rise after OnTriggerEnter sees the player landing from above. A platform
 * flagged AutoDestroy only spawns its item and hands itself back to ObjectRecycler.
 */
using UnityEngine;

[System.Serializable]
public class CloudScript : MonoBehaviour {
	public GameObject Domo;
	public DomoScript TheDomoScript;
	public MeshFilter MeshComponent;
	public BoxCollider MyCollider;
	public Texture LongTexture;
	public Mesh LongCloud;

	public bool SwapMesh;

	public GameObject SpaceSuitPickup;
	public GameObject MagnetPickup;
	public GameObject SpringPickup;
	public GameObject GiantPickup;
	public GameObject ChefPickup;
	public GameObject EmptyCloud;
	public GameObject Floating_D;
	public GameObject MaxHeight;
	public GameObject Puck;

	public GameObject HotDog;
	public GameObject Pizza;
	public GameObject Sushi;
	public GameObject Donut;
	public GameObject Fries;
	public GameObject PotatoMeatStew;
	public GameObject DonutDozen;
	public GameObject Burger;
	public GameObject Ramen;
	public GameObject ChickenLeg;
	public GameObject Chips;
	public GameObject Cookie;
	public GameObject CottonCandy;
	public GameObject Cupcake;
	public GameObject CupcakeDozen;
	public GameObject GingerBreadMan;
	public GameObject IceCream;
	public GameObject IceCreamSandwich;
	public GameObject OnionRings;
	public GameObject Popcorn;
	public GameObject Boba;
	public GameObject Cappacino;
	public GameObject Creampuff;
	public GameObject FriedTofu;
	public GameObject Omelette;
	public GameObject ShavedIce;
	public GameObject Taco;
	public GameObject Takoyaki;
	public GameObject CakeSlice;
	public GameObject BirthdayCake;
	public GameObject BananaSplit;
	public GameObject Pie;
	public GameObject Pretzel;
	public GameObject Popsicle;

	public GameObject FloatingLetter1;
	public GameObject FloatingLetter2;
	public GameObject FloatingLetter3;
	public GameObject FloatingLetter4;
	public GameObject ExistingSpring;
	public GameObject ExistingMagnet;
	public GameObject ExistingSpaceSuit;
	public GameObject ExistingChef;
	public GameObject ExistingGiant;
	public bool SPAWNLETTER;

	public int SecondItemNumber;
	public int ThirdItemNumber;
	public int MovementChance;

	public int RandomNumber0;
	public int RandomNumber1;
	public int RandomNumber2;

	public int FoodUnlocked;
	public int SafePlatform;
	public int EnemyNumber;
	public float Difficulty;
	public int ItemNumber;
	public int ChefLevel;
	/// <summary>
	/// Update reads 0 as still, 1 as moving toward negative x and 2 as moving toward positive x.
	/// </summary>
	public int Direction;
	public int FoodType;
	/// <summary>
	/// Bounce timer: 0 means idle, OnTriggerEnter sets it to 2, and Update drains it back to 0.
	/// </summary>
	public float Spring;
	public int Scale = 3;
	public float Speed;
	public float StartingX;
	public float StartingY;
	public float StartingZ;
	public int Width;
	public bool AutoDestroy;
	public bool Moving;
	public float G;
	public float B;
	/// <summary>
	/// Set once in Awake, and OnEnable scales from these rather than from the current transform, so
	/// repeated enables never shrink the platform further.
	/// </summary>
	public Vector3 originalScale;
	public Mesh originalMesh;
	public Vector3 originalSize;
	public Texture originalTexture;

	/// <summary>
	/// Looks up Domo and its DomoScript only while the fields are null, so references set in the
	/// inspector are kept. OnEnable and Spawn both call it first because Spawn reads the DomoScript
	/// timers and food list.
	/// </summary>
	public virtual void EnsureDomo() {
		if ((null == Domo))
			Domo = GameObjectCache.Get("Domo");
		if ((null == TheDomoScript))
			TheDomoScript = ((DomoScript)(Domo.GetComponent(typeof(DomoScript))));
	}

	
	/// <summary>
	/// Keeps the prefab scale, mesh, collider size and texture, because OnEnable runs again on each
	/// reuse and starts from these values rather than from the current ones.
	/// </summary>
	public virtual void Awake() {
		originalScale = transform.localScale;
		originalMesh = MeshComponent.mesh;
		originalSize = MyCollider.size;
		originalTexture = renderer.material.mainTexture;
	}
	
	/// <summary>
	/// Every value below is derived from transform.position at the moment of enabling, so the
	/// platform's height decides its tint, size, speed and item. Spawn runs last so it reads the
	/// finished position.
	/// </summary>
	public virtual void OnEnable() {
		EnsureDomo();
		MaxHeight = GameObjectCache.Get("MaxHeight");

		if ((!(AutoDestroy))) {
			if ((TSGame.GetInstance().level_name == "Level_02")) {
				// Green and blue fall as height rises, within clamps. At y = 0, G = 1.435 and B =
				// 1.25, both clamped to 1 (white). At y = 200, G = 0.935 and B = 0.75. From y =
				// 400 up, they sit at 0.435 and 0.25, a warm orange tint.
				G = (1.435f - (transform.position.y / 400));
				if ((G > 1))
					G = 1;
				if ((G < 0.435f))
					G = 0.435f;

				B = (1.25f - (transform.position.y / 400));
				if ((B > 1))
					B = 1;
				if ((B < 0.25f))
					B = 0.25f;

				renderer.material.color = new Color(1, G, B, 1);
			}

			// The integer Random.Range excludes its maximum, so the yaw is a whole number from -15
			// to 15 degrees.
			int Rotation = Random.Range(-15, 16);
			Vector3 angles = transform.eulerAngles;
			angles.y = Rotation;
			transform.eulerAngles = angles;

			// PlayerPrefs.GetInt returns 0 for a key that was never saved.
			ChefLevel = PlayerPrefs.GetInt("ChefSuitLevel");
			FoodUnlocked = PlayerPrefs.GetInt("FoodUnlocked");
			// Only a long platform swaps the mesh, collider and texture, so each use starts from
			// the prefab's.
			MeshComponent.mesh = originalMesh;
			MyCollider.size = originalSize;
			renderer.material.mainTexture = originalTexture;
			// Width is 1, 2 or 3. Above y = 200 every width ends up at half scale, and only width
			// 3 below y = 100 gets the long mesh. For example, with an original scale of (2, 2,
			// 2), width 2 at y = 150 gives (1.334, 1, 1.334).
			Width = Random.Range(1, 4);
			if ((Width == 1)) {
				Vector3 scale = transform.localScale;
				scale.x = originalScale.x * 0.5f;
				scale.y = originalScale.y * 0.5f;
				scale.z = originalScale.z * 0.5f;
				transform.localScale = scale;
			} else if ((Width == 2))
				if ((transform.position.y < 200)) {
					Vector3 scale = transform.localScale;
					scale.x = originalScale.x * 0.667f;
					scale.y = originalScale.y * 0.5f;
					scale.z = originalScale.z * 0.667f;
					transform.localScale = scale;
				} else {
					Vector3 scale = transform.localScale;
					scale.x = originalScale.x * 0.5f;
					scale.y = originalScale.y * 0.5f;
					scale.z = originalScale.z * 0.5f;
					transform.localScale = scale;
				}
			else if ((Width == 3))
				if ((transform.position.y < 100)) {
					// Only the collider's x size is replaced, with a fixed local value, to match
					// the long mesh. LongTexture is applied only on Level_03, so other levels keep
					// the prefab texture on the long mesh.
					Vector3 size = MyCollider.size;
					size.x = 0.035f;
					MyCollider.size = size;
					MeshComponent.mesh = LongCloud;
					if ((TSGame.GetInstance().level_name == "Level_03")) {
						renderer.material.mainTexture = LongTexture;
					}
					Vector3 scale = transform.localScale;
					scale.x = originalScale.x * 0.667f;
					scale.y = originalScale.y * 0.5f;
					scale.z = originalScale.z * 0.667f;
					transform.localScale = scale;
				} else if ((transform.position.y < 200)) {
					Vector3 scale = transform.localScale;
					scale.x = originalScale.x * 0.667f;
					scale.y = originalScale.y * 0.5f;
					scale.z = originalScale.z * 0.667f;
					transform.localScale = scale;
				} else {
					Vector3 scale = transform.localScale;
					scale.x = originalScale.x * 0.5f;
					scale.y = originalScale.y * 0.5f;
					scale.z = originalScale.z * 0.5f;
					transform.localScale = scale;
				}

			// Taken after the width branch, so these hold the final scaled size, not the prefab's.
			StartingX = transform.localScale.x;
			StartingY = transform.localScale.y;
			StartingZ = transform.localScale.z;
			Difficulty = transform.position.y;
			// Speed rises by one for each 100 units of height. At y = 100 or below it stays 0.
			Speed = 0;
			if ((transform.position.y > 500)) {
				Speed = 5;
			} else if ((transform.position.y > 400)) {
				Speed = 4;
			} else if ((transform.position.y > 300)) {
				Speed = 3;
			} else if ((transform.position.y > 200)) {
				Speed = 2;
			} else if ((transform.position.y > 100)) {
				Speed = 1;
			}

			// Each use starts from no direction. Platforms at y = 100 or below never start moving
			// from here. Above that there is a 1 in 2 chance that Direction is set to 1.
			Direction = 0;
			if ((transform.position.y <= 100)) {
			} else {
				SafePlatform = Random.Range(1, 3);
				if ((SafePlatform == 2)) {
					Direction = 1;
				}

				// A platform marked Moving always moves.
				if ((Moving)) {
					Direction = 1;
				}
			}

			Spawn();
		} else {
			// An AutoDestroy platform skips tint, sizing and movement. Spawn runs before Release
			// because it reads this platform's position to place the item, and afterwards only the
			// item remains.
			Spawn();
			ObjectRecycler.Release(gameObject);
		}
	}
	
	/// <summary>
	/// Moves by Speed units per second. At Speed 3 and 60 frames per second, that is 0.05 per
	/// frame. The edge checks run even when Direction is 0, so a platform sitting beyond ±2.5 is
	/// given a direction and turned back toward the centre.
	/// </summary>
	public virtual void Update() {
		if ((Direction == 1)) {
			Vector3 position = transform.position;
			position.x -= Speed * Time.deltaTime;
			transform.position = position;
		} else if ((Direction == 2)) {
			Vector3 position = transform.position;
			position.x += Speed * Time.deltaTime;
			transform.position = position;
		}

		if ((transform.position.x < -2.5f)) {
			Direction = 2;
		}

		if ((transform.position.x > 2.5f)) {
			Direction = 1;
		}

		// Spring starts at 2 and drains 10 per second, so a bounce lasts about 0.2 s. While it is
		// above 1 (about 0.1 s), the platform sinks 2 units per second. For the rest it rises at
		// the same rate, which returns it to roughly its old height, though the exact amount
		// depends on frame times.
		if ((Spring > 0)) {
			Spring = (Spring - (Time.deltaTime * 10));
			if ((Spring > 1)) {
				Vector3 position = transform.position;
				position.y -= Time.deltaTime * 2;
				transform.position = position;
			} else if ((Spring > 0)) {
				Vector3 position = transform.position;
				position.y += Time.deltaTime * 2;
				transform.position = position;
			}

			// OnTriggerEnter tests Spring == 0 exactly, so a negative leftover must be snapped to
			// 0 or the platform could never bounce again.
			if ((Spring != 0)) {
				if ((Spring < 0)) {
					Spring = 0;
				}
			}

		}
	}
	
	/// <summary>
	/// Starts a bounce only when none is running and the Player-tagged collider has a negative y
	/// velocity. A player jumping up through the platform therefore does not trigger it.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other) {
		if ((Spring == 0)) {
			if ((other.gameObject.CompareTag("Player"))) {
				if ((other.rigidbody.velocity.y < 0)) {
					Spring = 2;
				}
			}
		}
	}
	
	/// <summary>
	/// Rolls ItemNumber from 1 to 100 only while ChefTimer is 0. Values 7 to 50 (44%) give food,
	/// each value from 2 to 6 (1% each) tries one pickup, 1 tries the letter, and 51 to 100 spawn
	/// nothing here.
	/// </summary>
	public virtual void Spawn() {
		EnsureDomo();
		GameObject FoodPlease = null;

		if ((TheDomoScript.ChefTimer == 0)) {
			ItemNumber = Random.Range(1, 101);
			if ((SPAWNLETTER)) {
				ItemNumber = 0;
			}

			if ((ItemNumber > 6) && (ItemNumber < 51)) {
				// The index is uniform over the first FoodListLength entries of the DomoScript
				// FoodList, and the chosen entry is a food id from 1 to 34 mapped to a prefab. An
				// id outside that range matches no case and leaves FoodPlease null.
				int foodIndex = Random.Range(0, TheDomoScript.FoodListLength);
				this.FoodType = TheDomoScript.FoodList[foodIndex];
				switch (this.FoodType) {
					case 1:
						FoodPlease = Boba;
						break;
					case 2:
						FoodPlease = Burger;
						break;
					case 3:
						FoodPlease = Cappacino;
						break;
					case 4:
						FoodPlease = ChickenLeg;
						break;
					case 5:
						FoodPlease = Chips;
						break;
					case 6:
						FoodPlease = Cookie;
						break;
					case 7:
						FoodPlease = CottonCandy;
						break;
					case 8:
						FoodPlease = Creampuff;
						break;
					case 9:
						FoodPlease = Cupcake;
						break;
					case 10:
						FoodPlease = Pretzel;
						break;
					case 11:
						FoodPlease = FriedTofu;
						break;
					case 12:
						FoodPlease = Fries;
						break;
					case 13:
						FoodPlease = GingerBreadMan;
						break;
					case 14:
						FoodPlease = HotDog;
						break;
					case 15:
						FoodPlease = Popsicle;
						break;
					case 16:
						FoodPlease = IceCream;
						break;
					case 17:
						FoodPlease = IceCreamSandwich;
						break;
					case 18:
						FoodPlease = Donut;
						break;
					case 19:
						FoodPlease = Pie;
						break;
					case 20:
						FoodPlease = Omelette;
						break;
					case 21:
						FoodPlease = OnionRings;
						break;
					case 22:
						FoodPlease = Pizza;
						break;
					case 23:
						FoodPlease = Popcorn;
						break;
					case 24:
						FoodPlease = PotatoMeatStew;
						break;
					case 25:
						FoodPlease = Ramen;
						break;
					case 26:
						FoodPlease = ShavedIce;
						break;
					case 27:
						FoodPlease = Sushi;
						break;
					case 28:
						FoodPlease = Taco;
						break;
					case 29:
						FoodPlease = Takoyaki;
						break;
					case 30:
						FoodPlease = BananaSplit;
						break;
					case 31:
						FoodPlease = CupcakeDozen;
						break;
					case 32:
						FoodPlease = DonutDozen;
						break;
					case 33:
						FoodPlease = CakeSlice;
						break;
					case 34:
						FoodPlease = BirthdayCake;
						break;
				}
				// Food is placed one unit above the platform's centre at its current x.
				ObjectRecycler.Fetch(FoodPlease, new Vector3(transform.position.x, (transform.position.y + 1), transform.position.z), Quaternion.identity);
			} else if ((ItemNumber > 1) && (ItemNumber < 7)) {
				// GameObject.Find returns only active objects, so these checks see pickups
				// currently in the scene. A pickup below is created only when its suit level in
				// PlayerPrefs is nonzero, no pickup of any kind is present and every DomoScript
				// power-up timer is 0. This allows at most one pickup or active power-up at a
				// time.
				ExistingSpring = GameObject.Find("Spring(Clone)");
				ExistingMagnet = GameObject.Find("Magnet(Clone)");
				ExistingSpaceSuit = GameObject.Find("SpaceSuit(Clone)");
				ExistingChef = GameObject.Find("ChefSuit(Clone)");
				ExistingGiant = GameObject.Find("Mushroom(Clone)");
				if ((ItemNumber == 6)) {
					if ((PlayerPrefs.GetInt("SpringSuitLevel") != 0)) {
						if ((ExistingSpring == null)) {
							if ((ExistingMagnet == null)) {
								if ((ExistingSpaceSuit == null)) {
									if ((ExistingChef == null)) {
										if ((ExistingGiant == null)) {
											if ((TheDomoScript.SpringTimer == 0)) {
												if ((TheDomoScript.MagnetTimer == 0)) {
													if ((TheDomoScript.SpaceSuitTimer == 0)) {
														if ((TheDomoScript.ChefTimer == 0)) {
															if ((TheDomoScript.GiantTimer == 0)) {
																// Pickups are centred at x = 0 rather than at the
																// platform's x, and rotated 270 degrees about x.
																ObjectRecycler.GOInstantiate(SpringPickup, new Vector3(0, (transform.position.y + 1), transform.position.z), Quaternion.Euler(270, 0, 0));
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
				} else if ((ItemNumber == 5)) {
					if ((PlayerPrefs.GetInt("MagnetSuitLevel") != 0)) {
						if ((ExistingSpring == null)) {
							if ((ExistingMagnet == null)) {
								if ((ExistingSpaceSuit == null)) {
									if ((ExistingChef == null)) {
										if ((ExistingGiant == null)) {
											if ((TheDomoScript.SpringTimer == 0)) {
												if ((TheDomoScript.MagnetTimer == 0)) {
													if ((TheDomoScript.SpaceSuitTimer == 0)) {
														if ((TheDomoScript.ChefTimer == 0)) {
															if ((TheDomoScript.GiantTimer == 0)) {
																ObjectRecycler.GOInstantiate(MagnetPickup, new Vector3(0, (transform.position.y + 1), transform.position.z), Quaternion.Euler(270, 0, 0));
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
				} else if ((ItemNumber == 4)) {
					if ((PlayerPrefs.GetInt("AstronautSuitLevel") != 0)) {
						if ((ExistingSpring == null)) {
							if ((ExistingMagnet == null)) {
								if ((ExistingSpaceSuit == null)) {
									if ((ExistingChef == null)) {
										if ((ExistingGiant == null)) {
											if ((TheDomoScript.SpringTimer == 0)) {
												if ((TheDomoScript.MagnetTimer == 0)) {
													if ((TheDomoScript.SpaceSuitTimer == 0)) {
														if ((TheDomoScript.ChefTimer == 0)) {
															if ((TheDomoScript.GiantTimer == 0)) {
																ObjectRecycler.GOInstantiate(SpaceSuitPickup, new Vector3(0, (transform.position.y + 1), transform.position.z), Quaternion.Euler(270, 0, 0));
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
				} else if ((ItemNumber == 3)) {
					if ((PlayerPrefs.GetInt("ChefSuitLevel") != 0)) {
						if ((ExistingSpring == null)) {
							if ((ExistingMagnet == null)) {
								if ((ExistingSpaceSuit == null)) {
									if ((ExistingChef == null)) {
										if ((ExistingGiant == null)) {
											if ((TheDomoScript.SpringTimer == 0)) {
												if ((TheDomoScript.MagnetTimer == 0)) {
													if ((TheDomoScript.SpaceSuitTimer == 0)) {
														if ((TheDomoScript.ChefTimer == 0)) {
															if ((TheDomoScript.GiantTimer == 0)) {
																ObjectRecycler.GOInstantiate(ChefPickup, new Vector3(0, (transform.position.y + 1), transform.position.z), Quaternion.Euler(270, 0, 0));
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
				} else if ((ItemNumber == 2)) {
					if ((PlayerPrefs.GetInt("GiantSuitLevel") != 0)) {
						if ((ExistingSpring == null)) {
							if ((ExistingMagnet == null)) {
								if ((ExistingSpaceSuit == null)) {
									if ((ExistingChef == null)) {
										if ((ExistingGiant == null)) {
											if ((TheDomoScript.SpringTimer == 0)) {
												if ((TheDomoScript.MagnetTimer == 0)) {
													if ((TheDomoScript.SpaceSuitTimer == 0)) {
														if ((TheDomoScript.ChefTimer == 0)) {
															if ((TheDomoScript.GiantTimer == 0)) {
																ObjectRecycler.GOInstantiate(GiantPickup, new Vector3(0, (transform.position.y + 1), transform.position.z), Quaternion.Euler(270, 0, 0));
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
			} else if ((ItemNumber == 1)) {
				// The D is spawned only when none of the four floating letters is present, so a
				// new set can start only after the previous one has gone.
				FloatingLetter1 = GameObject.Find("Floating_D(Clone)");
				FloatingLetter2 = GameObject.Find("Floating_O1(Clone)");
				FloatingLetter3 = GameObject.Find("Floating_M(Clone)");
				FloatingLetter4 = GameObject.Find("Floating_O2(Clone)");
				if ((FloatingLetter1 == null)) {
					if ((FloatingLetter2 == null)) {
						if ((FloatingLetter3 == null)) {
							if ((FloatingLetter4 == null)) {
								ObjectRecycler.GOInstantiate(Floating_D, new Vector3(0, (transform.position.y + 1), transform.position.z), Quaternion.identity);
							}
						}
					}
				}
			}
		}

		// This runs independently of the roll above. While ChefTimer is from 1 to 50, neither
		// block runs and the platform gets no item. Above 50, every enabled platform adds one food
		// item.
		if ((TheDomoScript.ChefTimer > 50)) {
			int foodIndex = Random.Range(0, TheDomoScript.FoodListLength);
			this.FoodType = TheDomoScript.FoodList[foodIndex];
			switch (this.FoodType) {
				case 1:
					FoodPlease = Boba;
					break;
				case 2:
					FoodPlease = Burger;
					break;
				case 3:
					FoodPlease = Cappacino;
					break;
				case 4:
					FoodPlease = ChickenLeg;
					break;
				case 5:
					FoodPlease = Chips;
					break;
				case 6:
					FoodPlease = Cookie;
					break;
				case 7:
					FoodPlease = CottonCandy;
					break;
				case 8:
					FoodPlease = Creampuff;
					break;
				case 9:
					FoodPlease = Cupcake;
					break;
				case 10:
					FoodPlease = Pretzel;
					break;
				case 11:
					FoodPlease = FriedTofu;
					break;
				case 12:
					FoodPlease = Fries;
					break;
				case 13:
					FoodPlease = GingerBreadMan;
					break;
				case 14:
					FoodPlease = HotDog;
					break;
				case 15:
					FoodPlease = Popsicle;
					break;
				case 16:
					FoodPlease = IceCream;
					break;
				case 17:
					FoodPlease = IceCreamSandwich;
					break;
				case 18:
					FoodPlease = Donut;
					break;
				case 19:
					FoodPlease = Pie;
					break;
				case 20:
					FoodPlease = Omelette;
					break;
				case 21:
					FoodPlease = OnionRings;
					break;
				case 22:
					FoodPlease = Pizza;
					break;
				case 23:
					FoodPlease = Popcorn;
					break;
				case 24:
					FoodPlease = PotatoMeatStew;
					break;
				case 25:
					FoodPlease = Ramen;
					break;
				case 26:
					FoodPlease = ShavedIce;
					break;
				case 27:
					FoodPlease = Sushi;
					break;
				case 28:
					FoodPlease = Taco;
					break;
				case 29:
					FoodPlease = Takoyaki;
					break;
				case 30:
					FoodPlease = BananaSplit;
					break;
				case 31:
					FoodPlease = CupcakeDozen;
					break;
				case 32:
					FoodPlease = DonutDozen;
					break;
				case 33:
					FoodPlease = CakeSlice;
					break;
				case 34:
					FoodPlease = BirthdayCake;
					break;
			}
			// Random.value lies from 0 to 1, so x lies from -3 to 3. For example, 0.25 gives -1.5,
			// so chef-mode food is not tied to the platform's x.
			ObjectRecycler.Fetch(FoodPlease, new Vector3((-3 + (Random.value * 6)), (transform.position.y + 1), transform.position.z), Quaternion.identity);
		}
	}

	public virtual void Main() {
	}
}
