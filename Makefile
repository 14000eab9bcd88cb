# Builds and runs the pen settings program (002_DalveTix) and its control library
# (001_CustomerControls) with the .NET SDK and Mono, against the stand-ins in stubs/.
PACKAGES = mono-devel libgdiplus xvfb xauth
PEN_SERVICE = stubs/PenService/libPenService.so
PEN_FILE ?= /tmp/dalvetix-pen.txt
export LD_LIBRARY_PATH := $(CURDIR)/stubs/PenService:$(LD_LIBRARY_PATH)

.PHONY: packages test run example

packages:
	@dpkg -s $(PACKAGES) >/dev/null 2>&1 || (apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $(PACKAGES))

$(PEN_SERVICE): stubs/PenService/PenService.c
	gcc -shared -fPIC -O2 -Wall -o $@ $< -lpthread

test: packages $(PEN_SERVICE)
	xvfb-run -a dotnet test tests

# The sample pen is copied, since the program writes the key function into its pen file.
run: packages $(PEN_SERVICE)
	dotnet build 002_DalveTix
	cp stubs/PenService/pen.txt $(PEN_FILE)
	PEN_FILE=$(PEN_FILE) mono 002_DalveTix/bin/Debug/net48/DalveTix.exe

example: packages
	dotnet build 001_CustomerControls/example
	mono 001_CustomerControls/example/bin/Debug/net48/Example.exe
