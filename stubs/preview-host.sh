#!/usr/bin/env bash
# Stand-in for the host of a screen saver preview (Windows' display settings): it opens a
# 160x120 window and starts TIEFormation.exe /p with that window's id; closing the window ends
# the preview. Usage: stubs/preview-host.sh [path/to/TIEFormation.exe]
exe=${1:-src/bin/Debug/net48/TIEFormation.exe}

# the host window
xmessage -title preview-host -geometry 160x120+0+0 "" &
host=$!
until id=$(xwininfo -name preview-host 2>/dev/null | awk '/Window id:/ { print $4 }'); [ -n "$id" ]; do
    sleep 0.2
done

# the preview, inside it
mono "$exe" /p $((id))
status=$?
kill $host 2>/dev/null
exit $status
