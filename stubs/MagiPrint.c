/* Stand-in for the SP35 printer's native library, which is not here. Nothing calls into it;
   it only has to load. stubs/MagiPrint.targets compiles it. */
