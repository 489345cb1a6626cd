/// <summary>
/// An enumeration of three values, Splash, Agree1 and Agree2, numbered 0 to 2.
/// </summary>
enum ControlState {Splash, Agree1, Agree2};
