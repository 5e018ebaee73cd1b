#!/usr/bin/env bash
# 代替プリンタ: Debian の CUPS を起動し、PDF を書き出す cups-pdf のキュー「PDF」を既定のプリンタにする。
# Mono の印刷プレビューはプリンタが無いと動かないため。何度実行しても害はない。
# 引数にキュー名を渡すと、同じ作りのキューを追加する（プリンタ選択で選べるように）。
set -e
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    cupsd
    for i in $(seq 1 50); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.2; done
fi
for strQueue in PDF "$@"; do
    lpadmin -p "$strQueue" -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
done
lpoptions -d PDF >/dev/null
