#!/bin/sh
# Stand-in for the Windows CE board's Touch.bat (touch-screen calibration, a host program, not
# rebuilt): it only shows that it ran.
echo "Touch.bat: touch-screen calibration (stand-in)"
