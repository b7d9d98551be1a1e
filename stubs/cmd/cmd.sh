#!/bin/sh
# Stand-in for Windows' command interpreter (cmd.exe, named by %ComSpec%), for the two commands the project
# runs through it. "/c netstat -an -p TCP" (the panel service): it prints this machine's TCP sockets (from ss)
# in the layout of Windows' netstat: four header lines, then "  TCP    <local>  <foreign>  <state>" rows.
# "/C NET USE * /delete /y" (SMBClient): it drops every connection the mpr.dll stand-in (stubs/mpr/) keeps.
# Anything else is refused.
if [ "$*" = "/C NET USE * /delete /y" ]; then
    list="${HOME:-.}/.smb/mpr.connections"
    if [ -s "$list" ]; then
        rm -f "$list"
        printf 'The command completed successfully.\r\n'
    else
        printf 'There are no entries in the list.\r\n'
    fi
    exit 0
fi
if [ "$1" != "/c" ] || [ "$2" != "netstat" ]; then
    echo "cmd stand-in: only '/c netstat -an -p TCP' and '/C NET USE * /delete /y' are served" >&2
    exit 1
fi
printf '\r\nActive Connections\r\n\r\n  Proto  Local Address          Foreign Address        State\r\n'
ss -tanH | awk '{
    state = $1
    if (state == "LISTEN") state = "LISTENING"; else if (state == "ESTAB") state = "ESTABLISHED"
    local = $4; foreign = $5
    sub(/^\*:/, "0.0.0.0:", local); sub(/^\*:/, "0.0.0.0:", foreign)
    printf "  TCP    %-22s %-22s %s\r\n", local, foreign, state
}'
