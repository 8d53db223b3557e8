/*
 * Central list of Unity layer indices used by the game, each paired with its bit mask for raycasts
 * and culling, plus combined masks for common groups of layers.
 */
using UnityEngine;




public class LayerManager
{

	/// <summary>
	/// These are raw layer indices, which Unity allows from 0 to 31. A name here has meaning only
	/// if objects of that kind are actually placed on the same index.
	/// </summary>
	public static readonly int Default		= 0;	

	public static readonly int Water			= 4;
	/// <summary>
	/// Each mask sets the single bit for its layer. For example, Water 4 gives 1 &lt;&lt; 4 = 16,
	/// and Bullet 16 gives 65536.
	/// </summary>
	public static readonly int WaterMask		= 1 << Water;	
	
	public static readonly int UI				= 5;
	public static readonly int UIMask			= 1 << UI;
	
	public static readonly int BattleCannon		= 8;
	public static readonly int BattleCannonMask = 1 << BattleCannon;

	public static readonly int BattleShip		= 9;
	public static readonly int BattleShipMask	= 1 << BattleShip;
	
	public static readonly int AttackOpt		= 10;
	public static readonly int AttackOptMask	= 1 << AttackOpt;

	public static readonly int PlaneStand  		= 11;
	public static readonly int PlaneStandMask	= 1 << PlaneStand;
	
	public static readonly int ShadowReceiver 		= 12;
	public static readonly int ShadowReceiverMask 	= 1 << ShadowReceiver;
	
	public static readonly int FactoryPlaneShow = 13;
	public static readonly int FactoryPlaneShowMask  	= 1 << FactoryPlaneShow;
	
	public static readonly int BattlePlane  		= 14;
	public static readonly int BattlePlaneMask  	= 1 << BattlePlane;
	
	public static readonly int Environment  		= 15;
	public static readonly int EnvironmentMask  	= 1 << Environment;
	
	public static readonly int Bullet 				= 16;
	public static readonly int BulletMask 			= 1 << Bullet;
	
	public static readonly int WorldMapUnit   = 17;
	public static readonly int WorldMapUnitMask	= 1 << WorldMapUnit;
	
	public static readonly int Selected			= 18;
	public static readonly int SelectedMask		= 1 << Selected;
	
	public static readonly int UIOut			= 19;
	public static readonly int UIOutMask		= 1 << UIOut;
	
	public static readonly int UIScene			= 20;
	public static readonly int UISceneMask		= 1 << UIScene;
	
    public static readonly int SkillShip			= 21;
    public static readonly int SkillShipMask		= 1 << SkillShip;
	
	// Some places will use a category, like select target, all object are attack target
	public static readonly int AllAttackTargetMask = BattleCannonMask | BattleShipMask;
	
	/// <summary>
	/// ORs three masks: 2048 | 256 | 512 = 2816, which matches objects on PlaneStand, BattleCannon
	/// or BattleShip.
	/// </summary>
	public static readonly int ShipAllMask = PlaneStandMask | BattleCannonMask | BattleShipMask;
}
