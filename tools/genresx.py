#!/usr/bin/env python3
"""Writes the .resx files the code reads (the art and the original .resx are missing; see README.md, Resources).

Run from the repo root:  python3 tools/genresx.py [folder ...]   (default: every project folder but tests)
Per manifest base name it collects every key the C# code reads and its type:
  - strongly typed classes: new ResourceManager("Base.Name", ...) and their GetObject/GetString properties;
  - new [Component]ResourceManager(typeof(X)) (base = X's full name) with var.GetObject/GetString/ApplyResources;
  - other managers held in a variable or field (var.GetString("KEY")).
Strings: the Designer comment's text, else plain text from the key. Images and icons: tools/placeholder.png/.ico
(the launch bar's: placeholder-WxH.png, sized by art_size) through ResXFileRef. Designer-form entries:
plain values of the cast type, controls laid out top to bottom.
Each file is written as <base>.resx next to the first source that names the base.
"""
import glob
import os, re, struct, sys, zlib
from xml.sax.saxutils import escape

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
TOOLS = os.path.join(ROOT, 'tools')
DRAW = ', System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a'
WF = ', System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089'
MSCORLIB = ', mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089'
PRIM = {'bool': 'System.Boolean', 'int': 'System.Int32', 'char': 'System.Char', 'float': 'System.Single'}
DRAWING = {'Point', 'Size', 'SizeF', 'Font', 'Color', 'ContentAlignment', 'Image', 'Bitmap', 'Icon'}
ENUM_DEFAULT = {'AnchorStyles': 'Top, Left', 'DockStyle': 'None', 'ImeMode': 'NoControl', 'RightToLeft': 'No',
                'ContentAlignment': 'MiddleLeft', 'FlatStyle': 'Standard', 'PictureBoxSizeMode': 'Normal',
                'HorizontalAlignment': 'Left', 'FormStartPosition': 'CenterScreen', 'ScrollBars': 'None',
                'ListViewAlignment': 'Top', 'Appearance': 'Normal', 'BorderStyle': 'None'}
BOOL_TRUE = {'Visible', 'Enabled', 'TabStop', 'WordWrap', 'LabelWrap', 'IntegralHeight', 'ControlBox'}
INT_DEFAULT = {'ImageIndex': -1, 'MaxLength': 32767, 'ItemHeight': 16, 'HorizontalExtent': 0, 'ColumnWidth': 0,
               'Width': 200}
SIZE_DEFAULT = {'AutoScaleBaseSize': '5, 13', 'AutoScrollMargin': '0, 0', 'AutoScrollMinSize': '0, 0',
                'MinimumSize': '0, 0', 'MaximumSize': '0, 0'}
ABBREV = {'MAXMIZE': 'Maximize', 'ENTERMASK': 'Enter mask', 'EXITMASK': 'Exit mask', 'ONLINEUPDATE': 'Online update',
          'PWDCENTERTITLE': 'Password center', 'SETUPHINT': 'Select the widgets to show', 'OK': 'OK',
          'USBCDROM': 'USB CD-ROM', 'USBFLASH': 'USB flash', 'USBFLOPPY': 'USB floppy', 'USBHDD': 'USB HDD',
          'USBOTHER': 'USB other', 'USBZIP': 'USB ZIP', 'SECONDHDD': 'Second HDD', 'NETBOOT': 'Network boot',
          'CDROM1394': 'CD-ROM 1394', 'LS120': 'LS-120', 'PCMCIA': 'PCMCIA', 'SCSI': 'SCSI', 'NA': 'N/A',
          'C_Normal': '\u00b0C', 'C_Error': '\u00b0C'}
PREFIXES = ('ilbl', 'lbl', 'btn', 'txt', 'chk', 'cb', 'cmb', 'rb', 'pic', 'picbox', 'pnl', 'tab', 'page', 'numud',
            'tsmenu', 'img', 'imgbtn', 'label', 'button', 'panel', 'textbox', 'listview', 'listbox', 'group', 'gb')
PASSWORD = '(?i)passw|pwd|confirm'  # a password box, or the box that confirms it
INPUTS = ('TextBox', 'ComboBox', 'NumericUpDown', 'IPAddress', 'DateTimePicker', 'Masked')
IMAGE = 64  # tools/placeholder.png: an ImageButton takes its image's size, the control library's TabControl
# puts its pages below a strip and a border of the image's height, its ComboBox draws its text between three pieces


def cs_files(folder):  # the sources the folder's project builds (its <Compile Remove> left out)
    removed = set()
    for proj in glob.glob(os.path.join(folder, '*.csproj')):
        for pats in re.findall(r'<Compile Remove="([^"]+)"', open(proj).read()):
            for pat in pats.split(';'):
                removed.update(os.path.normpath(f) for f in glob.glob(os.path.join(folder, pat.replace('\\', '/'))))
    for d, dirs, files in os.walk(folder):
        dirs[:] = [x for x in dirs if x not in ('obj', 'bin')]
        for f in sorted(files):
            if f.endswith('.cs') and os.path.normpath(os.path.join(d, f)) not in removed:
                yield os.path.join(d, f)


def strlit(expr):  # "a" + "b" -> ab
    return ''.join(re.findall(r'"((?:[^"\\]|\\.)*)"', expr))


def type_names(src):
    """class name -> full name, from namespace blocks (nested ones too)."""
    out, stack, depth, pending = {}, [], 0, None
    for m in re.finditer(r'\bnamespace\s+([\w.]+)|\b(?:class|struct|interface|enum)\s+(\w+)|[{}]', src):
        t = m.group(0)
        if m.group(1):
            pending = m.group(1)
        elif m.group(2):
            out.setdefault(m.group(2), '.'.join(n for n, _ in stack) + ('.' if stack else '') + m.group(2))
        elif t == '{':
            depth += 1
            if pending:
                stack.append((pending, depth)); pending = None
        else:
            if stack and stack[-1][1] == depth:
                stack.pop()
            depth -= 1
    return out


def plain(key):
    """Plainest text from a key: ABOUT -> About, MemoryType -> Memory type, 'Create a new password' -> itself."""
    k = key.split('.')[-1] if key.endswith('.Text') else key
    if k in ABBREV:
        return ABBREV[k]
    if ' ' in k:
        return k
    if re.fullmatch(r'[A-Z0-9]+', k) and re.search(r'\d', k):
        return k
    if re.fullmatch(r'[A-Z]+', k):
        return k.capitalize() if len(k) > 3 else k
    words = re.findall(r'[A-Z]{2,}(?=[A-Z][a-z]|\d|_|$)|[A-Z]?[a-z]+|[A-Z]+|\d+', k)
    return ' '.join(w if w.isupper() else w.lower() for w in words).capitalize() if words else k


def readable(name):
    """Control name made readable: btnViewConnection -> View connection."""
    words = re.findall(r'[A-Z]{2,}(?=[A-Z][a-z]|\d|$)|[A-Z]?[a-z]+|[A-Z]+|\d+', name)
    while len(words) > 1 and words[0].lower() in PREFIXES and not all(w.isdigit() for w in words[1:]):
        words = words[1:]
    while len(words) > 1 and words[-1].lower() in ('btn', 'button', 'lbl', 'label', 'panel', 'box', 'pic', 'page'):
        words = words[:-1]
    if not words:
        return name
    return ' '.join(w if w.isupper() or w.isdigit() else w.lower() for w in words).capitalize() \
        if not words[0].isupper() else ' '.join(words)


def classify(t):
    t = t.split('.')[-1] if t else ''
    for k, c in (('TabControl', 'tabs'), ('TabPage', 'page'), ('RadioListBox', 'big'), ('ListView', 'big'),
                 ('ListBox', 'big'), ('TreeView', 'big'), ('RichTextBox', 'big'), ('DataGrid', 'big'),
                 ('ProgressBar', 'bar'), ('TrackBar', 'bar'), ('RadioButton', 'check'), ('CheckBox', 'check'),
                 ('Button', 'button'), ('PictureBox', 'pic'), ('Label', 'label'), ('Panel', 'box'),
                 ('GroupBox', 'box'), ('UserControl', 'box')):
        if k in t:
            return c
    return 'input' if any(k in t for k in INPUTS) else 'other'


class Manifest:
    def __init__(self, base):
        self.base, self.entries, self.where, self.form = base, {}, None, None

    def add(self, key, typ, text=None):
        if key not in self.entries or (text and not self.entries[key][1]):
            self.entries[key] = (typ, text)


def collect(folders):
    manifests, classes, forms = {}, {}, {}
    srcs = {f: open(f, encoding='utf-8-sig', errors='replace').read() for d in folders for f in cs_files(d)}
    own = {f: type_names(s) for f, s in srcs.items()}
    names = {}
    for f in srcs:
        for k, v in own[f].items():
            names.setdefault(k, v)

    def man(base, f):
        m = manifests.setdefault(base, Manifest(base))
        m.where = m.where or os.path.dirname(f)
        return m

    for f, s in srcs.items():
        cls = re.findall(r'\bclass\s+(\w+)', s)
        for m in re.finditer(r'(\w+)\s*=\s*new\s+(?:[\w.:]+\.)?(Component)?ResourceManager\(\s*(typeof\s*\(\s*([\w.]+)\s*\)|"[^;]*?)\s*[,)]', s):
            var, tname = m.group(1), m.group(4)
            t = tname and tname.split('.')[-1]
            base = (own[f].get(t) or names.get(t, tname)) if tname else strlit(m.group(3))
            mf = man(base, f)
            if tname:
                forms.setdefault(base, set()).add(f)
                mf.form = tname.split('.')[-1]
            keyre = r'\b%s\.(GetObject|GetString|ApplyResources)\(\s*(?:[^,()"]+,\s*)?"([^"]+)"' % re.escape(var)
            if re.search(r'static\s+[\w.:]*ResourceManager\s+ResourceManager\b', s):
                keyre = r'\bResourceManager\.(GetObject|GetString)\(\s*"([^"]+)"'
                for c in cls:
                    classes[c] = base
            for k in re.finditer(keyre, s):
                kind, key = k.group(1), k.group(2)
                if kind == 'ApplyResources':
                    mf.add('@' + key, 'apply'); continue
                mf.add(key, key_type(s, k.start(), k.end(), kind, key), doc_text(s, k.start()))
    sizes = {}
    for f, src in srcs.items():
        for c in re.findall(r'\bclass\s+(\w+)', src)[:1]:
            m = re.search(r'this\.(?:Client)?Size\s*=\s*new\s+(?:System\.Drawing\.)?Size\(\s*(\d+),\s*(\d+)\s*\)', src)
            if m:
                sizes.setdefault(c, (int(m.group(1)), int(m.group(2))))
    return manifests, classes, forms, srcs, sizes


def key_type(s, start, end, kind, key):
    if kind == 'GetString':
        return 'string'
    before = s[max(0, start - 120):start]
    m = re.search(r'\(\s*\(?\s*([\w.:]+)\s*\)\s*\)?\s*\(?\s*[\w.]*$', before)
    if m and m.group(1) not in ('return', 'obj'):
        return m.group(1).replace('global::', '')
    m = re.match(r'[^;]*?\)\s*as\s+([\w.]+)', s[end:end + 80])
    if m:
        return m.group(1)
    props = list(re.finditer(r'static\s+([\w.:]+)\s+\w+\s*\{', s[:start]))
    if props:
        return props[-1].group(1).replace('global::', '')
    return 'object'


def doc_text(s, pos):
    head = s[max(0, pos - 4000):pos]
    i = head.rfind('</summary>')
    if i < 0 or re.search(r'[;}]', head[i:]):
        return None
    m = re.search(r'similar to (.*)', head[head.rfind('<summary>', 0, i):i], re.S)
    if not m:
        return None
    t = '\n'.join(re.sub(r'^\s*///', '', l).rstrip('\r') for l in m.group(1).split('\n'))
    t = re.sub(r'\s*///\s*$', '', t.rstrip())
    t = t.replace('[rest of string was truncated]";', '')
    t = t[:-1] if t.endswith('.') else t
    return t.replace('&lt;', '<').replace('&gt;', '>').replace('&quot;', '"').replace('&amp;', '&')


def control_tree(files, srcs):
    types, parent, order, texts = {}, {}, [], {}
    for f in sorted(files):
        s = srcs[f]
        for m in re.finditer(r'(?:private|protected|internal|public)\s+(?:readonly\s+)?([\w.]+)\s+(\w+)\s*;', s):
            types.setdefault(m.group(2), m.group(1))
        for m in re.finditer(r'this\.(\w+)\s*=\s*new\s+([\w.]+)\s*\(', s):
            types[m.group(1)] = m.group(2)
            texts.setdefault(m.group(1), len(texts))
        for m in re.finditer(r'(?:\bthis\.(\w+)\.|\bthis\.|\bbase\.|(?<![\w.\]]))(?:Controls|TabPages)\.Add\(\s*(?:this\.)?(\w+)\s*\)', s):
            parent.setdefault(m.group(2), m.group(1) or '$this')
            order.append(m.group(2))
        for m in re.finditer(r'(?:this\.(\w+)\.)?Controls\.AddRange\(\s*new[^{]*\{([^}]*)\}', s):
            for c in re.findall(r'this\.(\w+)', m.group(2)):
                parent.setdefault(c, m.group(1) or '$this')
                order.append(c)
    return types, parent, sorted(order, key=lambda c: texts.get(c, len(texts)))


def layout(mf, files, srcs, root_sizes):
    """Top-to-bottom flow layout: returns {control: (x, y, w, h)} for the controls the manifest names."""
    types, parent, order = control_tree(files, srcs)
    ctls = {k.split('.')[0].lstrip('@') for k in mf.entries}
    for c in list(ctls):
        while c in parent and parent[c] not in ctls:
            ctls.add(parent[c]); c = parent[c]
    kids = {}
    for c in dict.fromkeys(order):
        if c in parent:
            kids.setdefault(parent[c], []).append(c)
    rect = {}
    src = ''.join(srcs[f] for f in files)
    shared = re.findall(r'\.TabPages\[\w+\]\.Controls\.Add\(\s*this\.(\w+)\s*\)', src)

    def text_of(c):
        t = mf.entries.get(c + '.Text')
        t = ((t and t[1]) or readable(c)) if t or ('@' + c in mf.entries and classify(types.get(c)) != 'input') else ''
        m = re.search(r'\b%s\.Text\s*=\s*[\w.]+\.GetString\(\s*"([^"]+)"' % c, src)  # a longer text the code gives it
        return max(t, plain(m.group(1)), key=len) if m else t

    def leaf(c):
        hs = [int(n) for n in re.findall(r'\b%s\.Size\s*=\s*new\s+Size\([^;]*,\s*(\d+)\)\s*;' % c, src)]
        if hs:  # the tallest the code makes it
            return leaf_size(c)[0], max(hs)
        return leaf_size(c)

    def leaf_size(c):
        k, t = classify(types.get(c)), text_of(c)
        if k == 'label' and re.search('(?i)msg|message|desc|desp|notice|tip', c):
            return 0, 48
        tw = 7 * max((len(l) for l in t.split('\n')), default=0) + 12
        if types.get(c, '').endswith('ImageButton'):
            return IMAGE, IMAGE
        if types.get(c, '').startswith('Alririo.') and types[c].endswith('ComboBox'):  # text between 3 image pieces
            return 3 * IMAGE + 160, 20
        if k in ('other', 'box') and types.get(c, '').split('.')[-1] in root_sizes:
            return root_sizes[types[c].split('.')[-1]]
        return {'button': (max(75, tw), 23), 'check': (tw + 24, 20), 'label': (max(tw, 40), 16 * (t.count('\n') + 1) + 4),
                'input': (160, 20), 'bar': (200, 23), 'pic': (32, 32), 'big': (0, 160), 'box': (0, 2 if re.search('(?i)line|GroupBox', c + types.get(c, '')) else 60),
                'tabs': (0, 200), 'page': (0, 170)}.get(k, (max(tw, 100), 24))

    def measure(c, maxw):
        ch = kids.get(c, [])
        if not ch:
            w, h = leaf(c)
            return (maxw if w == 0 else min(w, maxw)), h
        if classify(types.get(c)) == 'tabs':
            sizes = [measure(p, maxw - 8) for p in ch]
            pw, ph = maxw - 8, max(h for _, h in sizes)
            top = 2 * IMAGE if types.get(c, '').startswith('Alririo.') else 22
            for p in ch:
                rect[p] = (4, top, pw, ph)
            return maxw, ph + top + 4
        inner, x, y, row, used = maxw - 16, 8, 8, 0, 0
        if classify(types.get(c)) == 'page':  # below the controls the code moves onto every tab page
            y = max([rect[k][1] + rect[k][3] + 6 for k in shared if k in rect and parent[k] != c and
                     classify(types.get(k)) != 'button'] + [y])
        labels = {readable(k).lower(): k for k in ch if classify(types.get(k)) == 'label'}
        pairs = {labels[readable(k).lower()]: k for k in ch if classify(types.get(k)) != 'label' and readable(k).lower() in labels}
        ch = [k for k in ch if k not in pairs.values()]
        for l, k in pairs.items():
            ch.insert(ch.index(l) + 1, k)
        lw = max([leaf(l)[0] for l in pairs] + [0])
        ch = [k for k in ch if classify(types.get(k)) != 'button'] + [k for k in ch if classify(types.get(k)) == 'button']
        pics = [k for k in ch if classify(types.get(k)) == 'pic']
        msgs = [k for k in ch if classify(types.get(k)) == 'label' and leaf(k)[0] == 0]
        beside = msgs[0] if len(pics) == len(msgs) == 1 else None  # an icon's message, right of it: 66 px on, as
        if beside:  # eSettingsMessageBox moves it back that far when it shows no icon
            ch.remove(pics[0]); ch.insert(ch.index(beside), pics[0])
        column, prev = len(ch) <= 12, None  # few controls: one per row (a label and its field share one)
        for k in ch:
            w, h = measure(k, inner)
            if k == beside:
                rect[k] = (rect[prev][0] + 66, y, inner - 66, h)
                x, y, row, used = 8, y + max(row, h) + 6, 0, maxw
                continue
            if k in pairs:
                w = lw
            if (k in pairs or column and k not in pairs.values() and not (classify(types.get(k)) == 'button' ==
                                                                          classify(types.get(prev)))) and x > 8:
                x, y, row = 8, y + row + 6, 0
            prev = k
            fill = classify(types.get(k)) in ('big', 'box', 'tabs', 'page') and kids.get(k) or leaf(k)[0] == 0
            if fill:
                w = inner
            if x > 8 and x + w > inner + 8:
                x, y, row = 8, y + row + 6, 0
            rect[k] = (x, y, w, h)
            x, row, used = x + w + 6, max(row, h), max(used, x + w + 8 if not fill else maxw)
            if fill:
                x, y, row = 8, y + h + 6, 0
        return used, y + row + 8

    dialog = re.search(r'class\s+%s\s*:\s*(?:\w+\.)*\w*(?:Form|Dialog|Template|MessageBox)\b' % mf.form, src)
    root_w = 420 if dialog else 680 if any(classify(types.get(k)) == 'tabs' for k in kids.get('$this', [])) else 640
    w, h = measure('$this', root_w)
    for c in [c for c in kids if c != '$this' and c not in rect]:  # containers added at run time
        tabs = [t for t in rect if classify(types.get(t)) == 'tabs' and t in kids]
        if classify(types.get(c)) == 'page' and tabs:
            p = rect[kids[tabs[0]][0]]
            measure(c, p[2])
            rect[c] = p
        else:
            rect[c] = (8, 8) + measure(c, root_w - 16)
    rect['$this'] = (0, 0, max(w, 300), max(h + (50 if dialog else 0), 120))
    return rect, types, kids


def value(key, typ, text, mf, rect, types, kids, rel):
    ctl, _, prop = key.rpartition('.')
    short = typ.split('.')[-1]
    r = rect.get(ctl) if ctl else None
    if short in ('string', 'String'):
        if prop in ('Text', 'TabName', 'Name', 'LeftButtonLabel', 'RightButtonLabel') and ctl:
            if prop == 'Name':
                return 'string', ctl if ctl != '$this' else mf.form or mf.base.split('.')[-1]
            if classify(types.get(ctl)) in ('input', 'big', 'tabs', 'box', 'pic', 'bar') and prop == 'Text':
                return 'string', ''
            if ctl == '$this' and prop == 'Text':
                return 'string', text or readable(mf.form or 'Form')
            return 'string', text or (readable(ctl) if prop != 'LeftButtonLabel' else 'OK') if prop != 'RightButtonLabel' else text or 'Cancel'
        if ctl and prop.startswith('Accessible'):
            return 'string', ''
        if ctl and re.match(r'Items\d*$', prop):
            return 'string', 'Item %s' % (prop[5:] or '0')
        return 'string', text if text is not None else plain(key)
    if short in ('Image', 'Bitmap', 'Icon', 'Cursor'):
        f = 'placeholder.ico' if short == 'Icon' else png(*art_size(mf.base, key))
        t = 'System.Drawing.Icon' if short == 'Icon' else 'System.Drawing.Bitmap'
        return 'System.Resources.ResXFileRef, System.Windows.Forms', os.path.join(rel, f).replace('\\', '/') + ';' + t + DRAW
    full = PRIM.get(short) or ('System.Drawing.' + short if short in DRAWING else 'System.Windows.Forms.' + short)
    asm = MSCORLIB if full.startswith('System.') and full.count('.') == 1 else DRAW if full.startswith('System.Drawing') else WF
    if short == 'bool':
        return full + asm, 'True' if prop in BOOL_TRUE or (prop == 'Multiline' and classify(types.get(ctl)) == 'big') else 'False'
    if short == 'int':
        if prop == 'TabIndex':
            return full + asm, str(next((ch.index(ctl) for ch in kids.values() if ctl in ch), 0))
        if prop == 'Width' and ctl and ctl not in rect:
            return full + asm, '200'
        return full + asm, str(INT_DEFAULT.get(prop, 0))
    if short == 'char':  # empty: '\0', no masking, but for password fields
        return full + asm, '*' if re.search(PASSWORD, ctl) else ''
    if short == 'Point':
        return full + asm, '%d, %d' % (r[:2] if r and ctl != '$this' else (0, 0))
    if short == 'Size':
        if prop in SIZE_DEFAULT:
            return full + asm, SIZE_DEFAULT[prop]
        return full + asm, '%d, %d' % (r[2:] if r else (100, 24))
    if short == 'Font':
        return full + asm, 'Microsoft Sans Serif, 8.25pt'
    if short == 'Color':
        return full + asm, 'Transparent'
    if short == 'ContentAlignment':
        return full + asm, 'MiddleCenter' if classify(types.get(ctl)) in ('button', 'pic') or 'Image' in prop else 'MiddleLeft'
    return full + asm, ENUM_DEFAULT.get(short, '0')


HEAD = '''<?xml version="1.0" encoding="utf-8"?>
<root>
  <resheader name="resmimetype"><value>text/microsoft-resx</value></resheader>
  <resheader name="version"><value>2.0</value></resheader>
  <resheader name="reader"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>
  <resheader name="writer"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>
'''


def art_size(base, key):  # art of the size its layout code gives it. The launch bar (LaunchBarViewEx): plug-in
    # icons 24x24, the minimize button 15x15; the bar takes its background's size: n icons from x=65, 39 apart, then
    # the minimize button 45 px in from the right edge, or in Google mode (BGImage{n}AP, BKImageShrink{n}) the 95 px
    # search bar 7 px left of the minimize button at 48 px in; 64 high holds the eLogo (y 17, 40 high)
    if base.endswith(('Host.Properties.Resources', 'Plugin.Resources.eSettingsPlugin')):
        return 24, 24
    if base.endswith('Forms.Button.ButtonRes'):  # a button's left, middle and right pieces: its 12 px text
        return 12, 30  # margin wide, as high as DialogTemplate makes its buttons
    m = re.match(r'(?:BGImage(\d)AP|BKImageShrink(\d)|BGImageNoGoogle(?:Consumer)?(?:Shrink)?(\d)(?:NT)?)$', key)
    if not base.endswith('LaunchBarResources') or not (m or key.startswith('minimum_')):
        return IMAGE, IMAGE
    if not m:
        return 15, 15
    n = int(m.group(1) or m.group(2) or m.group(3))
    return 65 + 39 * n + (45 if m.group(3) else 48 + 7 + 95), IMAGE


def png(w, h):  # opaque grey (wide enough for the launch bar's cut at x=60; the bar's icons darker, to show on
    # it); its white top-left pixel is the colour key, so colour-keyed regions made from it are not empty
    name = 'placeholder.png' if (w, h) == (IMAGE, IMAGE) else 'placeholder-%dx%d.png' % (w, h)
    path = os.path.join(TOOLS, name)
    if not os.path.exists(path):
        chunk = lambda t, d: struct.pack('>I', len(d)) + t + d + struct.pack('>I', zlib.crc32(t + d))
        grey = b'\xd4\xd0\xc8\xff' if h >= 30 else b'\x80\x80\x80\xff'
        raw = b''.join(b'\0' + (b'\xff' * 4 if y == 0 else grey) + grey * (w - 1) for y in range(h))
        open(path, 'wb').write(b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', w, h, 8, 6, 0, 0, 0))
                               + chunk(b'IDAT', zlib.compress(raw)) + chunk(b'IEND', b''))
    return name


def placeholders():
    png(IMAGE, IMAGE)
    ico = os.path.join(TOOLS, 'placeholder.ico')
    if not os.path.exists(ico):  # 16x16 32-bit, transparent, classic BMP form
        bmp = struct.pack('<IiiHHIIiiII', 40, 16, 32, 1, 32, 0, 0, 0, 0, 0, 0) + b'\0' * (16 * 16 * 4) + b'\0' * (16 * 4)
        open(ico, 'wb').write(struct.pack('<HHH', 0, 1, 1) + struct.pack('<BBBBHHII', 16, 16, 0, 0, 1, 32, len(bmp), 22) + bmp)


def main(args):
    # all folders are read for type names and user-control sizes; only the named ones are written
    allf = [os.path.join(ROOT, d) for d in sorted(os.listdir(ROOT)) if glob.glob(os.path.join(ROOT, d, '*.csproj')) and d != 'tests']
    folders = [os.path.join(ROOT, a.rstrip('/')) for a in args] or allf
    placeholders()
    manifests, classes, forms, srcs, sizes = collect(allf)
    extra_keys(manifests, classes, srcs)
    known = {k: t for m in manifests.values() for k, (_, t) in m.entries.items() if t}
    for m in manifests.values():
        for k, (typ, t) in m.entries.items():
            if typ == 'string' and not t and k in known and '.' not in k:
                m.entries[k] = (typ, known[k])
    root_sizes, written = dict(sizes), []
    for _ in range(2):  # the size of each user control, for the forms that hold one
        for base, mf in manifests.items():
            if mf.form and forms.get(base) and mf.form not in sizes:
                root_sizes[mf.form] = layout(mf, forms[base], srcs, root_sizes)[0]['$this'][2:]
    for base in sorted(manifests):
        mf = manifests[base]
        if not any(mf.where.startswith(f + os.sep) or mf.where == f for f in folders):
            continue
        rect, types, kids = ({}, {}, {}) if not forms.get(base) else layout(mf, forms[base], srcs, root_sizes)
        rel = os.path.relpath(TOOLS, mf.where)
        out = [HEAD]
        keys = sorted(mf.entries)
        for key in keys:
            typ, text = mf.entries[key]
            if typ == 'apply':
                ctl = key[1:]
                if ctl != '$this' and ctl not in types:
                    continue  # a control of the base class: its own resources lay it out
                for prop, t in (('Location', 'Point'), ('Size', 'Size'), ('Text', 'string'), ('PasswordChar', 'char')):
                    k = ('$this.ClientSize' if prop == 'Size' else None) if ctl == '$this' else '%s.%s' % (ctl, prop)
                    if prop == 'PasswordChar' and not (classify(types.get(ctl)) == 'input' and re.search(PASSWORD, ctl)):
                        continue
                    if k and k not in mf.entries and not (prop == 'Text' and classify(types.get(ctl)) == 'input'):
                        keys.append(k); mf.entries[k] = (t, None)
        for key in dict.fromkeys(keys):
            typ, text = mf.entries[key]
            if typ == 'apply':
                continue
            if typ == 'object':
                typ = 'string'
            if key.endswith('.ClientSize') or key.endswith('$this.Size'):
                typ = 'Size'
            t, v = value(key, typ, text, mf, rect, types, kids, rel)
            if t == 'string':
                out.append('  <data name="%s" xml:space="preserve"><value>%s</value></data>\n' % (escape(key, {'"': '&quot;'}), escape(v)))
            else:
                out.append('  <data name="%s" type="%s"><value>%s</value></data>\n' % (escape(key, {'"': '&quot;'}), t, escape(v)))
        out.append('</root>\n')
        path = os.path.join(mf.where, base + '.resx')
        open(path, 'w', encoding='utf-8', newline='\n').write(''.join(out))
        written.append(os.path.relpath(path, ROOT))
    for p in sorted(written):
        print(p)
    print(len(written), 'manifests', file=sys.stderr)


def extra_keys(manifests, classes, srcs):
    """Keys read through a strongly typed class from outside it with a computed name: "eLogoAn" + frame in a
    for loop gives one key per value of the loop. ("{0}_{1}" of DialogMessageBoxRes: the class's own keys.)"""
    for f, s in srcs.items():
        for m in re.finditer(r'\b(\w+)\.ResourceManager\.(GetObject|GetString)\(\s*"([^"]+)"\s*\+\s*(\w+)', s):
            loop = list(re.finditer(r'for\s*\(\s*int\s+%s\s*=\s*(\d+)\s*;\s*%s\s*(<=?)\s*(\d+)' % (m.group(4), m.group(4)), s[:m.start()]))
            if m.group(1) in classes and loop:
                lo, op, hi = loop[-1].groups()
                typ = 'string' if m.group(2) == 'GetString' else key_type(s, m.start(), m.end(), 'GetObject', '')
                for i in range(int(lo), int(hi) + (op == '<=')):
                    manifests[classes[m.group(1)]].add(m.group(3) + str(i), typ)


if __name__ == '__main__':
    main(sys.argv[1:])
