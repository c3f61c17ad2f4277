#!/bin/sh
# 构建 bin/Host.exe（stubs/）与插件 bin/BRITEZA.DBY.AddIns.dll（src/）；加 test 再跑测试
set -e
cd "$(dirname "$0")"
mkdir -p bin obj
resgen stubs/VersionUtility.resx obj/BRITEZA.DBY.Entity.VersionUtility.resources
for c in IdxToolStripItem StgyToolStripItem
do
    resgen src/$c.resx obj/BRITEZA.DBY.AddIns.$c.resources
done
forms="-sdk:4.8 -r:System.Windows.Forms -r:System.Drawing"
mcs $forms -out:bin/Host.exe -resource:obj/BRITEZA.DBY.Entity.VersionUtility.resources stubs/*.cs
mcs $forms -target:library -r:bin/Host.exe -out:bin/BRITEZA.DBY.AddIns.dll \
    -resource:obj/BRITEZA.DBY.AddIns.IdxToolStripItem.resources \
    -resource:obj/BRITEZA.DBY.AddIns.StgyToolStripItem.resources src/*.cs
if [ "$1" = test ]
then
    mcs $forms -r:bin/Host.exe -out:bin/Tests.exe tests/Tests.cs
    xvfb-run -a mono bin/Tests.exe
fi
