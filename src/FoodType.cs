/*
 * Names each food item in a fixed order that gives each its integer value.
 */
using UnityEngine;
using System;

[System.Serializable]
public enum FoodType{
	Boba,
	Burger,
	Cappacino,
	ChickenLeg,
	Chips,
	Cookie,
	CottonCandy,
	Creampuff,
	Cupcake,
	Pretzel,
	FriedTofu,
	Fries,
	GingerBreadMan,
	HotDog,
	Popsicle,
	IceCream,
	IceCreamSandwich,
	Donut,
	Pie,
	Omelette,
	OnionRings,
	Pizza,
	Popcorn,
	PotatoMeatStew,
	Ramen,
	ShavedIce,
	Sushi,
	Taco,
	Takoyaki,
	BananaSplit,
	CupcakeDozen,
	DonutDozen,
	CakeSlice,
	BirthdayCake,
	/// <summary>
	/// Not a food: its value is the count of the items above it.
	/// </summary>
	MAX_FOOD_ITEMS
	
}
