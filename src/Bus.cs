/*
 * Holds one integer reading for each of the seventeen bus parts as public fields, each with a get
 * and set method that only reads or writes that field. Nothing checks the values, so any int,
 * negative or above 100, is stored as given. A field and its pair of methods always agree because
 * they share one storage. Game's Garage scene fills some readings straight into the fields and
 * leaves the rest at 0.
 */
using UnityEngine;

/// <summary>
/// The bus in the garage, tagged "Bus". Each part has a reading set in the Inspector: 0 by default,
/// 100 once the part is changed. CheckDamage reads and writes them.
/// </summary>
public class Bus : MonoBehaviour
{
    /// <summary>
    /// The fields run in the same order and spelling as Game.PartNames, so objective value 0 is
    /// Tires_Front_Left and 16 is Steering.
    /// </summary>
    public int Tires_Front_Left;
    public int Tires_Front_Right;
    public int Tires_Back_Left;
    public int Tires_Back_Right;
    public int Battery;
    public int Air_Filter;
    public int WindSheild;
    public int FrontLight_Left;
    public int FrontLight_Right;
    public int BackLight_Left;
    public int BackLight_Right;
    public int Door;
    public int Seats_Left;
    public int Seats_Right;
    public int Silencer;
    public int Mirror;
    public int Steering;

    /// <summary>
    /// The pairs give the same values to code that calls methods rather than fields: after Battery
    /// = 20, GetBattery() returns 20, and SetBattery(100) makes the field 100.
    /// </summary>
    public int GetTires_Front_Left() { return Tires_Front_Left; }
    public void SetTires_Front_Left(int value) { Tires_Front_Left = value; }

    public int GetTires_Front_Right() { return Tires_Front_Right; }
    public void SetTires_Front_Right(int value) { Tires_Front_Right = value; }

    public int GetTires_Back_Left() { return Tires_Back_Left; }
    public void SetTires_Back_Left(int value) { Tires_Back_Left = value; }

    public int GetTires_Back_Right() { return Tires_Back_Right; }
    public void SetTires_Back_Right(int value) { Tires_Back_Right = value; }

    public int GetBattery() { return Battery; }
    public void SetBattery(int value) { Battery = value; }

    public int GetAir_Filter() { return Air_Filter; }
    public void SetAir_Filter(int value) { Air_Filter = value; }

    public int GetWindSheild() { return WindSheild; }
    public void SetWindSheild(int value) { WindSheild = value; }

    public int GetFrontLight_Left() { return FrontLight_Left; }
    public void SetFrontLight_Left(int value) { FrontLight_Left = value; }

    public int GetFrontLight_Right() { return FrontLight_Right; }
    public void SetFrontLight_Right(int value) { FrontLight_Right = value; }

    public int GetBackLight_Left() { return BackLight_Left; }
    public void SetBackLight_Left(int value) { BackLight_Left = value; }

    public int GetBackLight_Right() { return BackLight_Right; }
    public void SetBackLight_Right(int value) { BackLight_Right = value; }

    public int GetDoor() { return Door; }
    public void SetDoor(int value) { Door = value; }

    public int GetSeats_Left() { return Seats_Left; }
    public void SetSeats_Left(int value) { Seats_Left = value; }

    public int GetSeats_Right() { return Seats_Right; }
    public void SetSeats_Right(int value) { Seats_Right = value; }

    public int GetSilencer() { return Silencer; }
    public void SetSilencer(int value) { Silencer = value; }

    public int GetMirror() { return Mirror; }
    public void SetMirror(int value) { Mirror = value; }

    public int GetSteering() { return Steering; }
    public void SetSteering(int value) { Steering = value; }
}
