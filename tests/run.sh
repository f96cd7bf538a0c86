# Stops the service with Control+C and checks its output.
dotnet build -v q || exit 1
out=$(timeout -s INT 5 bin/Debug/net10.0/TopshelfService)
[ "$out" = "$(printf 'Hello World\nGoodbye World')" ] && echo "1 passed, 0 failed" && exit
echo "$out"; echo "0 passed, 1 failed"; exit 1
