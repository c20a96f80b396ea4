// The game files outside namespace CyteTia name the framework as Framework.X.
global using Framework = CyteTia.Framework;
