#!/bin/sh
# Stand-in for the Windows CE board's RegSave.bat (saves the registry to flash, a host program,
# not rebuilt): Mono writes a registry key to its store when the program closes it, before this
# runs; it only shows that it ran.
echo "RegSave.bat: registry saved (stand-in)"
