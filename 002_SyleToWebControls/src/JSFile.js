// The menu's client script. Each menu (hash c) has its settings object window[c + 'L'] with the
// members c + 'uid', 'ccp', 'o', 'ed', 'edv', 'a', 'ao', 'tr', 'csp', 'ho', 'vo', 'apb', 'ioc',
// 'zi', 'smo', 'smc', '_' + id + 'ttt', '_' + id + 'iou'. Items are c + '_' + id, the submenu of
// an item is c + 's_' + id, the top level is c.
var dm = new function () {
  var open = {}, timers = {}, tip = null;
  this.Version = 'Version 2.1 (0)';

  function set(c, n) { var s = window[c + 'L']; return s ? s[c + n] : undefined; }
  function num(v, d) { return v === undefined || v === null ? d : Number(v); }
  function stack(c) { return open[c] || (open[c] = []); }
  function subOf(c, el) { return document.getElementById(c + 's_' + el.id.substring(c.length + 1)); }

  // The level of an item: 0 on the top level, else one more than the open submenu holding it.
  function level(c, el) {
    for (var n = el.parentNode; n && n.id !== c; n = n.parentNode) {
      if (n.id && n.id.indexOf(c + 's_') === 0) {
        var st = stack(c);
        for (var i = 0; i < st.length; i++) if (st[i].s === n) return i + 1;
        return st.length;
      }
    }
    return 0;
  }

  // The hovered look of an item: its class and, with ioc, its cells' classes.
  function look(c, el, on) {
    var p = set(c, 'ccp') || '', base = p + (level(c, el) === 0 ? 'dmItem' : 'dmSubItem');
    el.className = base + (on ? 'Over' : '');
    if (!set(c, 'ioc')) return;
    var cells = el.getElementsByTagName('td');
    for (var i = 0; i < cells.length; i++) {
      var k = cells[i].className.replace(/Over$/, '');
      if (k === p + 'dmIcon' || k === p + 'dmText' || k === p + 'dmArrow') cells[i].className = k + (on ? 'Over' : '');
    }
  }

  // The arrow cell shows ao while the item's submenu is open, a otherwise (markup or image URL).
  function arrow(c, el, isOpen) {
    var v = isOpen && set(c, 'ao') ? set(c, 'ao') : set(c, 'a');
    if (!v) return;
    var cells = el.getElementsByTagName('td');
    for (var i = 0; i < cells.length; i++) {
      if (cells[i].className.replace(/Over$/, '') !== (set(c, 'ccp') || '') + 'dmArrow') continue;
      var img = cells[i].getElementsByTagName('img')[0];
      if (v.charAt(0) === '<') cells[i].innerHTML = v;
      else if (img) img.src = v;
      else cells[i].innerHTML = '<img src="' + v + '" alt="" border="0">';
    }
  }

  // The item's image swaps to imageOver while hovered (iou is "image;imageOver").
  function image(c, el, on) {
    var iou = set(c, '_' + el.id.substring(c.length + 1) + 'iou');
    var img = el.getElementsByTagName('img')[0];
    if (!iou || !img) return;
    var v = iou.split(';'), src = img.getAttribute('src'), from = on ? v[0] : v[1], to = on ? v[1] : v[0];
    if (from && to && src.substring(src.length - from.length) === from) img.setAttribute('src', src.substring(0, src.length - from.length) + to);
  }

  function showTip(c, el, ev) {
    var t = set(c, '_' + el.id.substring(c.length + 1) + 'ttt');
    if (!t) return;
    if (!tip) {
      tip = document.createElement('div');
      tip.style.cssText = 'position:absolute;background-color:#FFFFE1;border:1px solid #808080;padding:2px 4px;font:11px Tahoma,Verdana,sans-serif;color:#000000;';
      document.body.appendChild(tip);
    }
    tip.innerHTML = t;
    tip.style.zIndex = num(set(c, 'zi'), 199) + 10;
    tip.style.left = ((ev ? ev.clientX : el.getBoundingClientRect().left) + window.pageXOffset + 12) + 'px';
    tip.style.top = ((ev ? ev.clientY : el.getBoundingClientRect().bottom) + window.pageYOffset + 16) + 'px';
    tip.style.display = 'block';
  }

  function hideTip() { if (tip) tip.style.display = 'none'; }

  // Beside the item: below a horizontal top level (above with edv), else to the right (to the
  // left with ed 2), moved by the overlaps ho and vo.
  function place(c, el, sub, lv) {
    var r = el.getBoundingClientRect(), w = sub.offsetWidth, h = sub.offsetHeight, x, y;
    var ho = num(set(c, 'ho'), -5), vo = num(set(c, 'vo'), -4), left = set(c, 'ed') == 2;
    if (lv === 0 && set(c, 'o') == 1) {
      x = left ? r.right - w : r.left;
      y = set(c, 'edv') == 1 ? r.top - h + vo : r.bottom - vo;
    } else {
      x = left ? r.left - w + ho : r.right - ho;
      y = r.top;
    }
    var op = sub.offsetParent, ox = -window.pageXOffset, oy = -window.pageYOffset;
    if (op && op !== document.body && op !== document.documentElement) {
      var q = op.getBoundingClientRect();
      ox = q.left + op.clientLeft - op.scrollLeft;
      oy = q.top + op.clientTop - op.scrollTop;
    }
    sub.style.left = Math.round(x - ox) + 'px';
    sub.style.top = Math.round(y - oy) + 'px';
  }

  function openSub(c, el, sub, lv) {
    closeFrom(c, lv);
    place(c, el, sub, lv);
    sub.style.zIndex = num(set(c, 'zi'), 199);
    if (set(c, 'tr')) sub.style.filter = set(c, 'tr');
    sub.style.visibility = 'visible';
    stack(c).push({ i: el, s: sub });
    look(c, el, true);
    arrow(c, el, true);
  }

  // Closes the open submenus from level lv on.
  function closeFrom(c, lv) {
    var st = stack(c);
    while (st.length > lv) {
      var e = st.pop();
      e.s.style.visibility = 'hidden';
      look(c, e.i, false);
      arrow(c, e.i, false);
    }
  }

  function isOpen(c, el) {
    var st = stack(c);
    for (var i = 0; i < st.length; i++) if (st[i].i === el) return true;
    return false;
  }

  function later(c) {
    clearTimeout(timers[c]);
    if (set(c, 'smc') != '2') timers[c] = setTimeout(function () { closeFrom(c, 0); }, 400);
  }

  this.ks = function (c) { clearTimeout(timers[c]); };
  this.os = function (c) { later(c); };

  this.ov = function (el, c, ev) {
    clearTimeout(timers[c]);
    var lv = level(c, el), sub = subOf(c, el);
    if (!isOpen(c, el)) {
      if (sub && set(c, 'smo') != '2') openSub(c, el, sub, lv);
      else if (set(c, 'smc') != '2') closeFrom(c, lv);
    }
    look(c, el, true);
    image(c, el, true);
    showTip(c, el, ev);
  };

  this.ou = function (el, c) {
    if (!isOpen(c, el)) look(c, el, false);
    image(c, el, false);
    hideTip();
    later(c);
  };

  // A click opens or closes the submenu with smo 2, else calls csp, posts back (apb) or follows href.
  this.ck = function (el, c) {
    var lv = level(c, el), sub = subOf(c, el), id = el.id.substring(c.length + 1);
    if (sub && set(c, 'smo') == '2') {
      if (isOpen(c, el)) closeFrom(c, lv); else openSub(c, el, sub, lv);
      return;
    }
    var csp = set(c, 'csp'), h = el.getAttribute('data-href'), t = el.getAttribute('data-target');
    if (!csp && !set(c, 'apb') && !h) return;
    closeFrom(c, 0);
    hideTip();
    if (csp) window[csp](id);
    else if (set(c, 'apb')) __doPostBack(set(c, 'uid'), c + '_' + id);
    else if (t) window.open(h, t);
    else window.location.href = h;
  };

  // A click outside a menu closes its submenus.
  document.addEventListener('click', function (ev) {
    for (var c in open) {
      var n = ev.target;
      while (n && n.id !== c && !(n.id && n.id.indexOf(c + 's_') === 0)) n = n.parentNode;
      if (!n) closeFrom(c, 0);
    }
  });
};
