#!/bin/sh
# Stand-in for the Windows CE board's RegSave.bat (saves the registry to flash, a host program,
# not rebuilt): Mono keeps its registry on disk already; it only shows that it ran.
echo "RegSave.bat: registry saved (stand-in)"
