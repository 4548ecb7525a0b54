// Runs the whole program by calling _SmallBasicProgram._Main at startup.
_SmallBasicProgram._Main();
