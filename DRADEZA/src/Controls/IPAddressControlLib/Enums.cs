/*
 * Declares three internal enums, Action, Direction and Selection, with default numbering from
 * zero.
 */
using System;

namespace DRADEZA.Controls.IPAddressControlLib
{
    enum Action { None, Trim, Home, End }
    enum Direction { Forward, Reverse }
    enum Selection { None, All }
}
