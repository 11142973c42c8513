/*
 * Holds the tuning values for kicking, level spawning, paint, scoring, controls, victims,
 * background props and the camera as compile-time constants. Also holds static arrays and objects
 * for actor, shop and character settings; these stay null until something assigns them.
 */
using UnityEngine;

public class GameSettings
{
    public static ActorSetting[] Actor_Settings = null;

    /* Player settings */
    public const float Kicking_Minimum_Power = 45; /* Power =  ForceMagnitude / Mass */
    /// <summary>
    /// Power ranges from 45 to 50 and angle from 30 to 40 degrees, a narrow window of 5 power units
    /// and 10 degrees.
    /// </summary>
    public const float Kicking_Maximum_Power = 50;
    public const float Kicking_Minimum_Angle = 30; /* Angle = atan( ForceY / ForceX ) * Mathf.Rad2Deg */
    public const float Kicking_Maximum_Angle = 40;

    /* Level settings */
    public const float Minimum_Actor_Distance = 24;
    public const float Average_Actor_Offset = 48;
    public const float Minimum_FlyingActor_Distance = 10;
    public const float Average_FlyingActor_Offset = 35;
    public const float Minimum_Pebble_Distance = 14;
    public const float Average_Pebble_Offset = 45;
    /// <summary>
    /// Pebble heights run from 12.5 to 26. Powerups below sit a little lower, from 9.5 to 25.
    /// </summary>
    public const float Minimum_Pebble_Height = 12.5f;
    public const float Maximum_Pebble_Height = 26;

    public const float Pebble_Spawn_Distance_Factor = 0.001f;


    /// <summary>
    /// Powerups have by far the widest minimum spacing, 250, more than ten times the actor minimum
    /// of 24.
    /// </summary>
    public const float Minimum_Powerup_Distance = 250;
    public const float Average_Powerup_Offset = 100;
    public const float Minimum_Powerup_Height = 9.5f;
    public const float Maximum_Powerup_Height = 25;

    /* Paint Settings */
    public const float Paint_Maximum_Amount = 100;
    /// <summary>
    /// With the maximum of 100, a full supply covers 100 / 0.2 = 500 meters of line without any
    /// recovery.
    /// </summary>
    public const float Paint_Consumption_Rate = 0.2f; // "Paint cost per meter"
    /// <summary>
    /// Refilling from empty takes 100 / 2 = 50 seconds, not counting any refill delay.
    /// </summary>
    public const float Paint_Recovery_Per_Second = 2;
    /// <summary>
    /// One pebble's 5 units buy 5 / 0.2 = 25 meters of line.
    /// </summary>
    public const float Paint_Pebble_Bonus = 5;
    public const float Paint_Refill_Delay = 1f;
    /// <summary>
    /// Starting a line costs 4 units, the paint for 4 / 0.2 = 20 meters.
    /// </summary>
    public const float Paint_Cost_Start_Line = 4;


    /* Score settings */
    public const float Distance_Rank_S = 25000;
    public const float Distance_Rank_A = 10000;
    public const float Distance_Rank_B = 5000;
    public const float Distance_Rank_C = 2500;
    public const float Distance_Rank_D = 1000;
    public const float Distance_Rank_E = 500;

    /* Controls settings */
    public const float Controls_Rotation_Amplitude = 30;
    /// <summary>
    /// By the ratio above, tilting at 10 degrees per second gives 25 m/s of horizontal velocity.
    /// </summary>
    public const float Controls_Tilt_Sensitivity = 2.5f; // xVelocity (m/s) / tiltVelocity (degree/s)
    
    /* Victim Settings */
    public const float Victim_Rotation_Limit = 60;
    public const float Victim_Velocity_Limit = 80;

    /* Background Settings */
    public const float Minimum_Props_Distance = 10;
    public const float Average_Props_Offset = 20;

    /* Camera settings */
    public const float Camera_Max_Relative_Offset_X = 0.25f;
    /// <summary>
    /// An orthographic size is half the view height, so 12 shows 24 units before the start, and 16
    /// to 24 show 32 to 48 units afterwards.
    /// </summary>
    public const float Camera_Min_Orthographic_Size_Before_Start = 12;
    public const float Camera_Min_Orthographic_Size = 16;
    public const float Camera_Max_Orthographic_Size = 24;
    public const float Camera_Top_Buffer = 8;
    public const float Camera_Bottom_Offset = -4.5f;
    public const float Camera_Time_LookAhead = 0.5f;
    public const float Camera_Backtrack_Limit = 20;
    
    /* Cookie Settings */
    public static ShopItemPowerupSetting[] Shop_Powerup_Settings;
    public static ShopItemWorldSetting[] Shop_World_Settings;
    public static ShopItemCreatureSetting[] Shop_Creature_Settings;
    public static GameCharacterSetting[] Game_Character_Settings;
    public static ShopPurchasseCoinSetting[] Shop_Purchasse_Coin_Settings;
    public static ShopErrorSetting Shop_Error_Settings;
    public static ShopErrorSetting Shop_Video_Error_Settings;
}
