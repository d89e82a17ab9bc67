#!/usr/bin/env python3
# Makes Resource.designer.cs from the app's resources with Debian's aapt2
# (apt-get install aapt android-framework-res), the way Xamarin.Android's build does:
# aapt2 wants lower-case file names, and Resource.designer.cs keeps the names' case.
# values/public.xml pins the ids whose numbers the code uses.
import os, re, shutil, subprocess, sys, tempfile

here = os.path.dirname(os.path.abspath(__file__))
kinds = {"anim": "Animation", "attr": "Attribute", "color": "Color", "dimen": "Dimension", "drawable": "Drawable",
         "id": "Id", "layout": "Layout", "menu": "Menu", "mipmap": "Mipmap", "string": "String", "style": "Style",
         "array": "Array", "raw": "Raw", "xml": "Xml", "bool": "Boolean", "integer": "Integer", "font": "Font"}
tmp = tempfile.mkdtemp()
try:
    names = {}
    for folder in sorted(os.listdir(here)):
        src = os.path.join(here, folder)
        if not os.path.isdir(src):
            continue
        os.makedirs(os.path.join(tmp, "res", folder))
        for f in sorted(os.listdir(src)):
            names[os.path.splitext(f)[0].lower()] = os.path.splitext(f)[0]
            text = open(os.path.join(src, f), encoding="utf-8").read()
            if f == "public.xml":
                text = re.sub(r'(type="layout" name=")([^"]+)', lambda m: m.group(1) + m.group(2).lower(), text)
            open(os.path.join(tmp, "res", folder, f.lower()), "w", encoding="utf-8").write(text)
    aapt = ["aapt2"]
    subprocess.check_call(aapt + ["compile", "--dir", os.path.join(tmp, "res"), "-o", os.path.join(tmp, "res.zip")])
    subprocess.check_call(aapt + ["link", "-o", os.path.join(tmp, "app.apk"), "-I", "/usr/share/android-framework-res/framework-res.apk",
                                  "--manifest", os.path.join(here, "..", "Properties", "AndroidManifest.xml"),
                                  "--java", os.path.join(tmp, "gen"), os.path.join(tmp, "res.zip")])
    rjava = [os.path.join(d, f) for d, _, fs in os.walk(os.path.join(tmp, "gen")) for f in fs if f == "R.java"][0]
    out = ["// Made by make-resource-designer.py from aapt2's R.java; do not edit.",
           "namespace Talrolio.Native.Droid", "{", "    public partial class Resource", "    {"]
    for kind, body in re.findall(r"public static final class (\w+) \{(.*?)\n  \}", open(rjava).read(), re.S):
        if kind not in kinds:
            continue
        out += ["        public partial class " + kinds[kind], "        {"]
        for name, value in re.findall(r"public static final int (\w+)=(0x[0-9a-f]+);", body):
            if kind in ("layout", "menu"):
                name = names.get(name, name)
            out.append("            public const int %s = %d;" % (name, int(value, 16)))
        out += ["        }", ""]
    out[-1:] = ["    }", "}", ""]
    open(os.path.join(here, "Resource.designer.cs"), "w").write("\n".join(out))
finally:
    shutil.rmtree(tmp)
