set -e
dotnet build
timeout -k 9 --preserve-status 15 dotnet run --no-build -- --Smev:Url=x >obj/log
grep "Started at x" obj/log
grep Stopped obj/log
echo 1 passed, 0 failed
