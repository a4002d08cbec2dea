#!/bin/sh
# Stand-in for the platform's rom downloader (a Windows program the client starts as
# DownloadGame.bat). Arguments: base URL, comma list of roms, their sizes, save folder (a Windows
# path), window handle. It downloads each rom into the save folder. It cannot tell the window that
# the download finished: there are no window messages here.
base="$1"; roms="$2"; folder=$(printf '%s' "$4" | tr '\\' '/')
mkdir -p "$folder" || exit 1
IFS=','
for rom in $roms; do
  curl -fsS -o "$folder/$rom" "$base$rom" || exit 1
done
