/// <summary>
/// An enumeration of two values, Menu and Instr, numbered 0 and 1.
/// </summary>
enum ControlMenu {Menu, Instr};
